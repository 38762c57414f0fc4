using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class ShopF : MonoBehaviour
{
	/// <summary>
	/// Hit area of the back button, replaced every frame by the rectangle that Draw_Main returns
	/// from drawing it. Each Rect field starts as a zero rectangle and only becomes clickable once
	/// the matching draw call has assigned it.
	/// </summary>
	public Rect ButBack;

	public Rect ButPackageSell;

	public Rect ButGroupBuy;

	public Rect ButHelp;

	public Rect ButPackageSellBuy;

	/// <summary>
	/// Hit areas for the coin packs. Slot 0 is skipped by every loop, and Draw_BuyItem assigns
	/// slots 1 to 6 through Draw_Button type 1.
	/// </summary>
	public Rect[] ButDiamond = new Rect[7];

	/// <summary>
	/// Hit areas for the credit packs. Slot 0 is skipped, and Draw_BuyItem assigns slots 1 to 4
	/// through Draw_Button type 2.
	/// </summary>
	public Rect[] ButCredits = new Rect[5];

	public Rect ButPaymentGift1;

	public Rect ButPaymentGift2;

	public Rect ButPaymentGift3;

	public Rect ButPaymentGift4;

	public Rect ButPaymentGift5;

	public Rect ButPaymentGift6;

	public Rect ButPaymentGift7;

	public Rect ButPaymentGift8;

	public Rect ButPackageGift;

	public Rect ButSpecialGift;

	public Rect ButGroupCoin;

	public Rect ButGroupCredits;

	public Rect ButGoBuy;

	public Rect[] ButPayHorse = new Rect[5];

	/// <summary>
	/// Pressed flags, written by MouseDown each frame and passed back into the draw calls so that a
	/// held button is drawn in its pressed state.
	/// </summary>
	public bool lMDBack;

	public bool lMDVIP;

	public bool lMDLoginGift;

	public bool lMDPackageSell;

	public bool lMDGroupBuy;

	public bool lMDHelp;

	public bool lMDPackageSellBuy;

	public bool[] lMDDiamond = new bool[7];

	public bool[] lMDCredits = new bool[5];

	public bool lMDPaymentGift1;

	public bool lMDPaymentGift2;

	public bool lMDPaymentGift3;

	public bool lMDPaymentGift4;

	public bool lMDPaymentGift5;

	public bool lMDPaymentGift6;

	public bool lMDPaymentGift7;

	public bool lMDPaymentGift8;

	public bool lMDPackageGift;

	public bool lMDSpecialGift;

	public bool lMDGroupCoin;

	public bool lMDGroupCredits;

	public bool[] lMDPayHorse = new bool[7];

	/// <summary>
	/// Price, total amount and bonus amount for each credit pack, filled by Init for indexes 1 to
	/// 4. Draw_Button shows the total minus the bonus, then "+" and the bonus.
	/// </summary>
	public float[] lBuyCreditsPrice = new float[5];

	public int[] lBuyTotalCredits = new int[5];

	public int[] lBuyAddCredits = new int[5];

	/// <summary>
	/// Coin pack data, filled by Init for indexes 1 to 6, in step with gBuyCoinID so that the same
	/// index gives the product id, price and amounts.
	/// </summary>
	public float[] lBuyCoinPrice = new float[7];

	public int[] lBuyTotalCoin = new int[7];

	public int[] lBuyAddCoin = new int[7];

	public Texture2D TexPT_BG;

	public Texture2D TexSH_btn_ration_gift;

	public Texture2D TexPT_btn_organization;

	/// <summary>
	/// Label textures indexed from 1, loaded by LoadPrivateTexture. Draw_Button type 2 (credits)
	/// draws from this array and type 1 (coins) draws from TexSH_btn_purchase_diamond.
	/// </summary>
	public Texture2D[] TexSH_btn_purchase_coin = new Texture2D[5];

	public Texture2D[] TexSH_btn_purchase_diamond = new Texture2D[7];

	/// <summary>
	/// Purchase state read across the screen: 0 means idle and lets pack buttons respond, 1 makes
	/// OnGUI poll Payment_Finish every frame, and 2 is set while the P02 confirmation request is
	/// pending.
	/// </summary>
	[NonSerialized]
	public static int gBuyStatus;

	/// <summary>
	/// Chooses the visible page and the input branch: 0 is the pack grid, 1 the package sale, 2 the
	/// group buy, and MouseDown also handles 3 for the horse buttons.
	/// </summary>
	[NonSerialized]
	public static int gShopScreen;

	/// <summary>
	/// One-shot request, consumed by OnGUI the first time no system process is running, to jump
	/// straight into PreparePackageSell.
	/// </summary>
	[NonSerialized]
	public static bool gShopDirectPackage;

	[NonSerialized]
	public static bool gShopDirectGroupBuy;

	[NonSerialized]
	public static int gSelectPaymentType;

	[NonSerialized]
	public static int gSelectOtherPayType;

	/// <summary>
	/// Store product ids indexed like the local price arrays. Payment_Start appends "x2" when the
	/// sales flag for that pack is "2".
	/// </summary>
	[NonSerialized]
	public static string[] gBuyCreditsID = new string[5];

	[NonSerialized]
	public static string[] gBuyCoinID = new string[7];

	/// <summary>
	/// Package-sale header data. The date fields are compared as strings against
	/// PubF.DateToStr(DateTime.Now), so their text must sort in the same order as time.
	/// </summary>
	[NonSerialized]
	public static int gPKS_No;

	[NonSerialized]
	public static string gPKS_RefreshTime = string.Empty;

	[NonSerialized]
	public static string gPKS_StartDate = string.Empty;

	[NonSerialized]
	public static string gPKS_EndDate = string.Empty;

	[NonSerialized]
	public static int gPKS_PKGID;

	/// <summary>
	/// Thirteen parallel arrays, one column each, describing every package row. ClearPackageSell
	/// and PushPackageSell keep them at equal length, so one index reads a whole row.
	/// </summary>
	[NonSerialized]
	public static Array gPAS_Item = new Array();

	[NonSerialized]
	public static Array gPAS_Credits = new Array();

	[NonSerialized]
	public static Array gPAS_Coin = new Array();

	[NonSerialized]
	public static Array gPAS_Food1 = new Array();

	[NonSerialized]
	public static Array gPAS_Food15 = new Array();

	[NonSerialized]
	public static Array gPAS_Food16 = new Array();

	[NonSerialized]
	public static Array gPAS_Food17 = new Array();

	[NonSerialized]
	public static Array gPAS_Food18 = new Array();

	[NonSerialized]
	public static Array gPAS_Item1 = new Array();

	[NonSerialized]
	public static Array gPAS_Item2 = new Array();

	[NonSerialized]
	public static Array gPAS_Item3 = new Array();

	[NonSerialized]
	public static Array gPAS_Item4 = new Array();

	[NonSerialized]
	public static Array gPAS_JockeyCoupon = new Array();

	/// <summary>
	/// Row index of the current package, recomputed by getItemArrNo on each Draw_PackageSell pass.
	/// </summary>
	[NonSerialized]
	public static int gPAS_ArrNo;

	[NonSerialized]
	public static string gPayHorseStartDate = string.Empty;

	[NonSerialized]
	public static string gPayHorseEndDate = string.Empty;

	[NonSerialized]
	public static string gPayHorseDisplayEndDate = string.Empty;

	/// <summary>
	/// Payment-gift horse data indexed 1 to 4. DisplayPaymentGift maps gift types in pairs onto
	/// these slots, 1-2 to 1, 3-4 to 2, 5-6 to 3 and 7-8 to 4.
	/// </summary>
	[NonSerialized]
	public static string[] gPayHorseName = new string[6];

	[NonSerialized]
	public static int[] gPayHorseGrade = new int[6];

	[NonSerialized]
	public static int[] gPayHorseBorn = new int[6];

	/// <summary>
	/// Reward counts listed by DisplayPaymentGift. The reward section is shown only when their sum
	/// is above zero.
	/// </summary>
	[NonSerialized]
	public static int gPayHorseFood1;

	[NonSerialized]
	public static int gPayHorseFood15;

	[NonSerialized]
	public static int gPayHorseFood16;

	[NonSerialized]
	public static int gPayHorseFood17;

	[NonSerialized]
	public static int gPayHorseFood18;

	[NonSerialized]
	public static int gPayHorseItem1;

	[NonSerialized]
	public static int gPayHorseItem2;

	[NonSerialized]
	public static int gPayHorseItem3;

	[NonSerialized]
	public static int gPayHorseItem4;

	[NonSerialized]
	public static int gPayHorseJockeyCoupon;

	/// <summary>
	/// Price table with 27 slots, of which Init fills only indexes 0 to 19.
	/// </summary>
	[NonSerialized]
	public static float[] gProductPrice = new float[27];

	/// <summary>
	/// Set by Start from the stored purchase status. OnGUI turns each of these into a confirmation
	/// dialog as soon as no store window is showing.
	/// </summary>
	public bool lQueryInventory;

	public bool lSendPayment;

	/// <summary>
	/// Marks that the open message box is asking whether to resume a stored purchase, so
	/// CheckMsgBoxResult knows how to read its answer.
	/// </summary>
	public bool lConfirmQueryInventory;

	public bool lConfirmGoPoint;

	/// <summary>
	/// Once set, the package buy button ignores clicks and the price is drawn in gray. Nothing in
	/// this class resets it to false.
	/// </summary>
	public bool lDisableBuyButton;

	/// <summary>
	/// Pointer position, overwritten by MouseMove, then MouseDown, then MouseUp within the same
	/// OnGUI pass.
	/// </summary>
	public Vector2 lPressPos;

	public bool isPress;

	/// <summary>
	/// Init must run first so that product ids and prices exist. SaveDataF.getInApp then loads the
	/// stored purchase state that the status checks below read.
	/// </summary>
	public virtual void Start()
	{
		Init();
		SaveDataF.getInApp();
		if (InAppF.gBuyStore_Status == 41)
		{
			lQueryInventory = true;
		}
		else if (InAppF.gBuyStore_Status == 51)
		{
			lSendPayment = true;
		}
		// Always opens on the pack grid and queues a P06 network request, which runs outside this
		// class.
		gShopScreen = 0;
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "P06";
	}

	/// <summary>
	/// Fills only indexes 1 and up of the pack arrays. Index 0 stays at its default and is never
	/// drawn or bought.
	/// </summary>
	public virtual void Init()
	{
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		LoadPrivateTexture();
		gBuyCoinID[1] = "chr_coin_0099_30";
		lBuyCoinPrice[1] = 0.99f;
		lBuyTotalCoin[1] = 8;
		lBuyAddCoin[1] = 0;
		gBuyCoinID[2] = "chr_coin_0499_150";
		lBuyCoinPrice[2] = 4.99f;
		lBuyTotalCoin[2] = 38;
		lBuyAddCoin[2] = 0;
		gBuyCoinID[3] = "chr_coin_0999_330";
		lBuyCoinPrice[3] = 9.99f;
		lBuyTotalCoin[3] = 78;
		// Bonus amounts are part of the total: for pack 3, the total 78 with a bonus of 10 is
		// drawn as "68+10".
		lBuyAddCoin[3] = 10;
		gBuyCoinID[4] = "chr_coin_1999_680";
		lBuyCoinPrice[4] = 19.99f;
		lBuyTotalCoin[4] = 158;
		lBuyAddCoin[4] = 30;
		gBuyCoinID[5] = "chr_coin_4999_1800";
		lBuyCoinPrice[5] = 49.99f;
		lBuyTotalCoin[5] = 398;
		lBuyAddCoin[5] = 90;
		gBuyCoinID[6] = "chr_coin_9999_3800";
		lBuyCoinPrice[6] = 99.99f;
		lBuyTotalCoin[6] = 788;
		lBuyAddCoin[6] = 200;
		// Credit packs become buy items 7 to 10 (index + 6) in MouseUp and Payment_Start. Pack 3
		// is drawn as 4288 - 288 = "4000+288".
		gBuyCreditsID[1] = "chr_credits_0099_80";
		lBuyCreditsPrice[1] = 0.99f;
		lBuyTotalCredits[1] = 80;
		lBuyAddCredits[1] = 0;
		gBuyCreditsID[2] = "chr_credits_0999_800";
		lBuyCreditsPrice[2] = 9.99f;
		lBuyTotalCredits[2] = 800;
		lBuyAddCredits[2] = 0;
		gBuyCreditsID[3] = "chr_credits_4999_4288";
		lBuyCreditsPrice[3] = 49.99f;
		lBuyTotalCredits[3] = 4288;
		lBuyAddCredits[3] = 288;
		gBuyCreditsID[4] = "chr_credits_9999_8888";
		lBuyCreditsPrice[4] = 99.99f;
		lBuyTotalCredits[4] = 8888;
		lBuyAddCredits[4] = 888;
		gProductPrice[0] = 0.99f;
		gProductPrice[1] = 4.99f;
		gProductPrice[2] = 9.99f;
		gProductPrice[3] = 19.99f;
		gProductPrice[4] = 49.99f;
		gProductPrice[5] = 99.99f;
		gProductPrice[6] = 0.99f;
		gProductPrice[7] = 9.99f;
		gProductPrice[8] = 49.99f;
		gProductPrice[9] = 99.99f;
		gProductPrice[10] = 0.99f;
		gProductPrice[11] = 4.99f;
		gProductPrice[12] = 9.99f;
		gProductPrice[13] = 19.99f;
		gProductPrice[14] = 49.99f;
		gProductPrice[15] = 99.99f;
		gProductPrice[16] = 0.99f;
		gProductPrice[17] = 9.99f;
		gProductPrice[18] = 49.99f;
		gProductPrice[19] = 99.99f;
	}

	public virtual void Init_Button()
	{
		// Clears input state left over from the previous scene and allows a single touch only, so
		// one pointer position drives every button test.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
	}

	/// <summary>
	/// The overlay textures take PubF.gLangStr as a name suffix. Both loops start at 1, so texture
	/// slot 0 stays null, matching the 1-based button indexes.
	/// </summary>
	public virtual void LoadPrivateTexture()
	{
		int i = 0;
		TexPT_BG = (Texture2D)Resources.Load("LC_main_bg");
		TexSH_btn_ration_gift = (Texture2D)Resources.Load("SH_btn_ration_gift" + PubF.gLangStr);
		TexPT_btn_organization = (Texture2D)Resources.Load("PT_btn_organization" + PubF.gLangStr);
		for (i = 1; i < TexSH_btn_purchase_coin.Length; i++)
		{
			TexSH_btn_purchase_coin[i] = (Texture2D)Resources.Load("SH_btn_purchase_coin_" + PubF.CStr(i));
		}
		for (i = 1; i < TexSH_btn_purchase_diamond.Length; i++)
		{
			TexSH_btn_purchase_diamond[i] = (Texture2D)Resources.Load("SH_btn_purchase_diamond_" + PubF.CStr(i));
		}
	}

	/// <summary>
	/// Re-arms MouseMove once per frame. OnGUI can run several times per frame, and the flag makes
	/// the move event read only on the first pass.
	/// </summary>
	public virtual void Update()
	{
		ControlF.gMouseMove = true;
	}

	public virtual void OnGUI()
	{
		bool lTrue = true;
		// Frame time in milliseconds for shared timers: a delta of 0.016 s gives 16.
		PubF.gTimeElapsed = Time.deltaTime * 1000f;
		PubF.CheckSystemProcess();
		// Background and main buttons are drawn before the pack grid and the shared message box so
		// that those overlays appear on top.
		Draw_BG();
		Draw_Main();
		// Consumed only while no system process is running, so a direct jump into the package sale
		// waits until the screen is idle.
		if (gShopDirectPackage == lTrue && !PubF.gSystemProcessing)
		{
			gShopDirectPackage = false;
			PreparePackageSell();
		}
		if (gShopScreen == 0)
		{
			Draw_BuyItem();
		}
		// The shared box is drawn before CheckMsgBoxResult reads its result, so an answer given in
		// this frame is handled in the same pass.
		PubF.Draw_PublicBox(PubF.gDefaultColor);
		CheckMsgBoxResult();
		// Polling for a running purchase comes first. The two resume prompts are shown only once
		// the store window has closed, and each flag is cleared so its prompt opens only once.
		if (gBuyStatus == 1)
		{
			Payment_Finish();
		}
		else if (!InAppF.gShowInApp && InAppF.gBuyStore_Status == 41 && lQueryInventory == lTrue)
		{
			lQueryInventory = false;
			lConfirmQueryInventory = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_QueryInventoryAgain"), 2);
		}
		else if (!InAppF.gShowInApp && InAppF.gBuyStore_Status == 51 && lSendPayment == lTrue)
		{
			lSendPayment = false;
			lConfirmQueryInventory = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_QueryInventoryAgain"), 2);
		}
		// Input is ignored while a system process runs. Move, down, then up order lets MouseUp act
		// on the position and pressed flags set just before.
		if (!PubF.gSystemProcessing)
		{
			MouseMove();
			MouseDown();
			MouseUp();
		}
	}

	/// <summary>
	/// Handles one dialog result per pass, checking in priority order: a network retry, then the
	/// resume-purchase question, then the point prompt. Each branch waits for gMessageMode 0 before
	/// acting.
	/// </summary>
	public virtual void CheckMsgBoxResult()
	{
		bool lTrue = true;
		if (NetProcessF.gConnectRetry == lTrue)
		{
			NetProcessF.ConnectionRetry();
		}
		else if (lConfirmQueryInventory == lTrue)
		{
			if (MsgBoxF.gMessageMode == 0)
			{
				if (MsgBoxF.gMessageResult == 1)
				{
					// On confirm, the stored purchase is resumed by its stored status. For 41 the
					// store query restarts and gBuyStatus 1 makes OnGUI poll Payment_Finish.
					if (InAppF.gBuyStore_Status == 41)
					{
						InAppF.QueryInApp(InAppF.gBuyStore_Item, InAppF.gBuyStore_BuyCount, InAppF.gBuyStore_ProductID, InAppF.gBuyStore_RndNo, 1);
						gBuyStatus = 1;
					}
					else if (InAppF.gBuyStore_Status == 51)
					{
						// For 51 the stored order is sent straight to confirmation, with order id
						// and payload cut to 50 and 10 characters, the same limits Payment_Finish
						// applies.
						InAppF.gBuyItem = InAppF.gBuyStore_Item;
						InAppF.gBuyCount = InAppF.gBuyStore_BuyCount;
						InAppF.gBuyOrderID = PubF.Left(InAppF.gBuyStore_OrderID, 50);
						InAppF.gBuyPayload = PubF.Left(InAppF.gBuyStore_Payload, 10);
						InAppF.gBuyReceiptNo = InAppF.gBuyStore_ReceiptNo;
						gBuyStatus = 2;
						PaymentConfirm();
					}
				}
				else
				{
					// Any answer other than 1 drops the stored purchase so that the prompt does
					// not return when the scene is next opened.
					gBuyStatus = 0;
					SaveDataF.ClearInApp();
				}
				lConfirmQueryInventory = false;
			}
		}
		else if (lConfirmGoPoint == lTrue && MsgBoxF.gMessageMode == 0)
		{
			// Confirming sets a 10000 wait time before queuing the P03 request. Either answer
			// closes this prompt.
			if (MsgBoxF.gMessageResult == 1)
			{
				NetProcessF.gNetStartWaitTime = 10000;
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "P03";
			}
			lConfirmGoPoint = false;
		}
	}

	public virtual void Draw_BG()
	{
		DrawF.DrawSimpleTexture(TexPT_BG, 0, 0);
		PubF.Draw_TopBar(3, true, 1, RaceF.gRAIGroup, RaceF.gRAIRacNo, false);
	}

	public virtual void Draw_Main()
	{
		// Stores the back button rectangle from the draw call so that MouseDown and MouseUp test
		// against the area actually drawn.
		ButBack = DrawF.DrawButtonDown(PubF.TexPT_backButton2, (int)PubF.gLButton1.xMin, (int)PubF.gLButton1.yMin, lMDBack);
		if (gShopScreen == 0)
		{
		}
	}

	/// <summary>
	/// Lays out the grid: coin packs 1 to 6 in two rows of three at x 50, 265 and 480, and credit
	/// packs 1 to 4 in a two by two block at x 715 and 930. Rows sit at y 110 and 390.
	/// </summary>
	public virtual void Draw_BuyItem()
	{
		_ = (int)CalPayPer();
		Draw_Button(1, 50, 110, 1);
		Draw_Button(2, 265, 110, 1);
		Draw_Button(3, 480, 110, 1);
		Draw_Button(4, 50, 390, 1);
		Draw_Button(5, 265, 390, 1);
		Draw_Button(6, 480, 390, 1);
		Draw_Button(1, 715, 110, 2);
		Draw_Button(2, 930, 110, 2);
		Draw_Button(3, 715, 390, 2);
		Draw_Button(4, 930, 390, 2);
	}

	/// <summary>
	/// Picks the label for payment horse slot x from its grade (5 or 6) and its born value (1, 2 or
	/// anything else). Any other grade returns an empty string.
	/// </summary>
	public virtual string getPaymentHorseDesc(int x)
	{
		string result = string.Empty;
		switch (gPayHorseGrade[x])
		{
		case 5:
			switch (gPayHorseBorn[x])
			{
			case 1:
				result = TxtF.Shop_5Star_Born1;
				break;
			case 2:
				result = TxtF.Shop_5Star_Born2;
				break;
			default:
				result = TxtF.Shop_5Star_Run;
				break;
			}
			break;
		case 6:
			switch (gPayHorseBorn[x])
			{
			case 1:
				result = TxtF.Shop_6Star_Born1;
				break;
			case 2:
				result = TxtF.Shop_6Star_Born2;
				break;
			default:
				result = TxtF.Shop_6Star_Run;
				break;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Draws one pack tile and stores its hit rectangle in the array chosen by lType. The pressed
	/// flag is passed to every layer so that box, label and price button press together.
	/// </summary>
	public virtual void Draw_Button(int lNo, int lLeft, int lTop, int lType)
	{
		if (lType == 1)
		{
			ButDiamond[lNo] = DrawF.DrawButtonDown(PubF.TexPT_btn_purchase_box, lLeft, lTop, lMDDiamond[lNo]);
			DrawF.DrawSimpleTexture(PubF.TexPT_Coin_icon, lLeft + 30, lTop + 16);
			// With no bonus the plain total is shown. Otherwise the base and the bonus are shown
			// apart, for example 158 and 30 as "128+30".
			if (lBuyAddCoin[lNo] == 0)
			{
				PubF.DrawNumber(PubF.CStr(lBuyTotalCoin[lNo]), lLeft + 70, lTop + 14, 120, 40, 3, Color.yellow);
			}
			else
			{
				PubF.DrawNumber(PubF.CStr(lBuyTotalCoin[lNo] - lBuyAddCoin[lNo]) + "+" + PubF.CStr(lBuyAddCoin[lNo]), lLeft + 70, lTop + 14, 120, 40, 3, Color.yellow);
			}
			DrawF.DrawButtonDown(TexSH_btn_purchase_diamond[lNo], lLeft, lTop + 50, lMDDiamond[lNo]);
			DrawF.Draw_NewButtonDown(9, lLeft + 15, lTop + 188, 170, lMDDiamond[lNo]);
			DrawF.DrawText("usd " + PubF.CStr(lBuyCoinPrice[lNo]), lLeft + 15, lTop + 188, 170, 50, new Vector3(0.9f, 0.9f, 1f), Color.black, PubF.gDefaultColor, 4);
			// The "x2" badge follows the sales flag string at position lNo, the same position
			// Payment_Start reads for buy item lNo.
			if (PubF.Mid(PubF.gInAppSales, lNo, 1) == "2")
			{
				DrawF.DrawButtonDown(PubF.TexSH_x2, lLeft + 130, lTop + 130, lMDDiamond[lNo]);
			}
		}
		else if (lType == 2)
		{
			ButCredits[lNo] = DrawF.DrawButtonDown(PubF.TexPT_btn_purchase_box, lLeft, lTop, lMDCredits[lNo]);
			DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, lLeft + 30, lTop + 16);
			if (lBuyAddCredits[lNo] == 0)
			{
				PubF.DrawNumber(PubF.CStr(lBuyTotalCredits[lNo]), lLeft + 70, lTop + 14, 120, 40, 3, Color.yellow);
			}
			else
			{
				PubF.DrawNumber(PubF.CStr(lBuyTotalCredits[lNo] - lBuyAddCredits[lNo]) + "+" + PubF.CStr(lBuyAddCredits[lNo]), lLeft + 70, lTop + 14, 120, 40, 3, Color.yellow);
			}
			DrawF.DrawButtonDown(TexSH_btn_purchase_coin[lNo], lLeft, lTop + 50, lMDCredits[lNo]);
			DrawF.Draw_NewButtonDown(9, lLeft + 15, lTop + 188, 170, lMDCredits[lNo]);
			DrawF.DrawText("usd " + PubF.CStr(lBuyCreditsPrice[lNo]), lLeft + 15, lTop + 188, 170, 50, new Vector3(0.9f, 0.9f, 1f), Color.black, PubF.gDefaultColor, 4);
			// Credits read the flag at lNo + 6, so credit pack 1 uses position 7, matching its buy
			// item number 7.
			if (PubF.Mid(PubF.gInAppSales, lNo + 6, 1) == "2")
			{
				DrawF.DrawButtonDown(PubF.TexSH_x2, lLeft + 130, lTop + 130, lMDCredits[lNo]);
			}
		}
	}

	/// <summary>
	/// Builds the package sale page. A status line comes first, then the nonzero contents of the
	/// current row in two columns, then the gift-horse and first-purchase notes, then the price.
	/// </summary>
	public virtual void Draw_PackageSell()
	{
		bool lTrue = true;
		int lTop = 0;
		int lLeft = 0;
		// The package name is added only when gPKS_PKGID is a valid index of TxtF.Shop_Package
		// from 1 upward. Otherwise the plain header is shown.
		if (gPKS_PKGID >= 1 && gPKS_PKGID < TxtF.Shop_Package.Length)
		{
			PubF.DrawHeader(TxtF.Shop_PackageSell + "-" + TxtF.Shop_Package[gPKS_PKGID], true, GUI.color, 0, 0);
		}
		else
		{
			PubF.DrawHeader(TxtF.Shop_PackageSell, true, GUI.color, 0, 0);
		}
		// The status checks are tried in order. A zero user item means already bought, then a
		// start date in the future, then an end date in the past, and otherwise the remaining time
		// until gPKS_EndDate.
		if (PubF.gUSR_PAS_Item == 0)
		{
			DrawF.DrawText(TxtF.Shop_BuyAlready, 30f, 90f, 810f, 38f, new Vector3(1f, 1f, 0f), Color.yellow, PubF.gDefaultColor, 4);
			lDisableBuyButton = true;
		}
		else if (gPKS_StartDate.CompareTo(PubF.DateToStr(DateTime.Now)) > 0)
		{
			DrawF.DrawText(TxtF.Shop_StartTime + "-" + PubF.Left(gPKS_StartDate, 16), 30f, 90f, 810f, 38f, new Vector3(1f, 1f, 0f), Color.yellow, PubF.gDefaultColor, 4);
			// Before the start or after the end, the buy button is disabled only when
			// PubF.gAllowUserRecover is true.
			if (PubF.gAllowUserRecover == lTrue)
			{
				lDisableBuyButton = true;
			}
		}
		else if (gPKS_EndDate.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
		{
			DrawF.DrawText(TxtF.Shop_FinishPackageSell, 30f, 90f, 810f, 38f, new Vector3(1f, 1f, 0f), Color.yellow, PubF.gDefaultColor, 4);
			if (PubF.gAllowUserRecover == lTrue)
			{
				lDisableBuyButton = true;
			}
		}
		else
		{
			long lSecond = PubF.DateBetweenToSecond(DateTime.Now, PubF.StrToDate(gPKS_EndDate));
			DrawF.DrawText(TxtF.Shop_RemindTime + " " + PubF.getRemindTime(lSecond), 30f, 90f, 810f, 38f, new Vector3(1f, 1f, 0f), Color.yellow, PubF.gDefaultColor, 4);
		}
		// Each column lists only the nonzero entries, 60 pixels apart from y 134. With nonzero
		// credits and Food1, rows land at 134 and 194.
		gPAS_ArrNo = getItemArrNo();
		lTop = 134;
		lLeft = 30;
		if (!RuntimeServices.EqualityOperator(gPAS_Credits[gPAS_ArrNo], 0))
		{
			DrawBarContent(4, 0, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Credits[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Food1[gPAS_ArrNo], 0))
		{
			DrawBarContent(1, 1, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Food1[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Food15[gPAS_ArrNo], 0))
		{
			DrawBarContent(1, 15, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Food15[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Food16[gPAS_ArrNo], 0))
		{
			DrawBarContent(1, 16, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Food16[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Food17[gPAS_ArrNo], 0))
		{
			DrawBarContent(1, 17, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Food17[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Food18[gPAS_ArrNo], 0))
		{
			DrawBarContent(1, 18, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Food18[gPAS_ArrNo]));
			lTop += 60;
		}
		// The second column restarts at the top, at x 435, for coins, items and jockey coupons.
		lTop = 134;
		lLeft = 435;
		if (!RuntimeServices.EqualityOperator(gPAS_Coin[gPAS_ArrNo], 0))
		{
			DrawBarContent(5, 0, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Coin[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Item1[gPAS_ArrNo], 0))
		{
			DrawBarContent(2, 1, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Item1[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Item2[gPAS_ArrNo], 0))
		{
			DrawBarContent(2, 2, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Item2[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Item3[gPAS_ArrNo], 0))
		{
			DrawBarContent(2, 3, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Item3[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_Item4[gPAS_ArrNo], 0))
		{
			DrawBarContent(2, 4, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_Item4[gPAS_ArrNo]));
			lTop += 60;
		}
		if (!RuntimeServices.EqualityOperator(gPAS_JockeyCoupon[gPAS_ArrNo], 0))
		{
			DrawBarContent(3, 0, lLeft, lTop, RuntimeServices.UnboxInt32(gPAS_JockeyCoupon[gPAS_ArrNo]));
			lTop += 60;
		}
		// Cleared every pass so that a special-gift hit area from an earlier state cannot stay
		// clickable when no gift line is drawn.
		ButSpecialGift = new Rect(0f, 0f, 0f, 0f);
		if (PubF.gFirstHorse == 0)
		{
			DrawF.DrawText(TxtF.Shop_FirstHorse1, 0f, 450f, 876f, 40f, new Vector3(0.8f, 0.8f, 0f), Color.yellow, PubF.gDefaultColor, 4, true);
		}
		else
		{
			// User items 13, 14 and 15 show the gift line for horse slots 2, 3 and 4, only when
			// that slot has a grade above zero. MouseUp maps the same items to gift types 4, 6 and
			// 8.
			if (PubF.gUSR_PAS_Item == 13 && gPayHorseGrade[2] > 0)
			{
				ButSpecialGift = new Rect(PubF.ALeft(34f), PubF.ATop(510f), PubF.AWidth(145f), PubF.AHeight(38f));
				DrawF.DrawText(getPaymentHorseDesc(2), 34f, 510f, 145f, 38f, new Vector3(0.8f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
				DrawF.DrawText(TxtF.Shop_SpecialGiftHorse, 189f, 510f, 128f, 38f, new Vector3(0.8f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 3);
			}
			if (PubF.gUSR_PAS_Item == 14 && gPayHorseGrade[3] > 0)
			{
				ButSpecialGift = new Rect(PubF.ALeft(34f), PubF.ATop(510f), PubF.AWidth(145f), PubF.AHeight(38f));
				DrawF.DrawText(getPaymentHorseDesc(3), 34f, 510f, 145f, 38f, new Vector3(0.8f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
				DrawF.DrawText(TxtF.Shop_SpecialGiftHorse, 189f, 510f, 128f, 38f, new Vector3(0.8f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 3);
			}
			if (PubF.gUSR_PAS_Item == 15 && gPayHorseGrade[4] > 0)
			{
				ButSpecialGift = new Rect(PubF.ALeft(34f), PubF.ATop(510f), PubF.AWidth(145f), PubF.AHeight(38f));
				DrawF.DrawText(getPaymentHorseDesc(4), 34f, 510f, 145f, 38f, new Vector3(0.8f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
				DrawF.DrawText(TxtF.Shop_SpecialGiftHorse, 189f, 510f, 128f, 38f, new Vector3(0.8f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 3);
			}
			if (PubF.gFirstItem == 0)
			{
				DrawF.DrawText(TxtF.Shop_FirstItem1 + " " + TxtF.Shop_FirstItem2 + " " + TxtF.Shop_FirstItem3 + " " + TxtF.Shop_FirstItem4, 0f, 450f, 876f, 40f, new Vector3(0.8f, 0.8f, 0f), Color.yellow, PubF.gDefaultColor, 4, true);
			}
		}
		// The same price text is drawn yellow when buying is allowed and gray when it is disabled.
		if (!lDisableBuyButton)
		{
			DrawF.DrawText(PackagePrize(gPAS_ArrNo), 327f, 502f, 220f, 53f, new Vector3(1f, 1f, 1f), Color.yellow, PubF.gDefaultColor, 4);
		}
		else
		{
			DrawF.DrawText(PackagePrize(gPAS_ArrNo), 327f, 502f, 220f, 53f, new Vector3(1f, 1f, 1f), Color.gray, PubF.gDefaultColor, 4);
		}
	}

	/// <summary>
	/// Draws one content row: lType 3 is jockey coupons with an icon, 4 is credits and 5 is coins.
	/// For these three, lQty is shown as "X n". lType 1 draws nothing.
	/// </summary>
	public virtual void DrawBarContent(int lType, int lItemNo, int lLeft, int lTop, int lQty)
	{
		switch (lType)
		{
		case 1:
			break;
		case 3:
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_ticket, lLeft + 10, lTop + 11);
			DrawF.DrawText(TxtF.User_JockeyCoupon, lLeft + 62, lTop + 11, 210f, 40f, new Vector3(1f, 1f, 1f), Color.white, PubF.gDefaultColor, 4);
			DrawF.DrawText("X " + PubF.CStr(lQty), lLeft + 278, lTop + 11, 114f, 40f, new Vector3(1f, 1f, 1f), Color.yellow, PubF.gDefaultColor, 4);
			break;
		case 4:
			DrawF.DrawText(TxtF.User_Credits, lLeft + 62, lTop + 11, 210f, 40f, new Vector3(1f, 1f, 1f), Color.white, PubF.gDefaultColor, 4);
			DrawF.DrawText("X " + PubF.CStr(lQty), lLeft + 278, lTop + 11, 114f, 40f, new Vector3(1f, 1f, 1f), Color.yellow, PubF.gDefaultColor, 4);
			break;
		case 5:
			DrawF.DrawText(TxtF.User_Coin, lLeft + 62, lTop + 11, 210f, 40f, new Vector3(1f, 1f, 1f), Color.white, PubF.gDefaultColor, 4);
			DrawF.DrawText("X " + PubF.CStr(lQty), lLeft + 278, lTop + 11, 114f, 40f, new Vector3(1f, 1f, 1f), Color.yellow, PubF.gDefaultColor, 4);
			break;
		}
	}

	public virtual void Draw_GroupBuy()
	{
		PubF.DrawHeader(TxtF.Group_Payment, true, GUI.color, 0, 0);
		Draw_Button(0, 30, 117, 3);
		Draw_Button(0, 452, 117, 4);
	}

	/// <summary>
	/// Grade 6 gets its own three text pairs by born value. Every other grade falls through to the
	/// grade 5 texts.
	/// </summary>
	public virtual void Draw_PaymentHorseText(int lNo, int lLeft, int lTop)
	{
		if (gPayHorseGrade[lNo] == 6)
		{
			if (gPayHorseBorn[lNo] == 2)
			{
				DrawF.DrawText(TxtF.Shop_PaymentHorse6Born2_1 + TxtF.Shop_PaymentHorse6Born2_2, lLeft, lTop - 2, 147f, 38f, new Vector3(0.7f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
			}
			else if (gPayHorseBorn[lNo] == 1)
			{
				DrawF.DrawText(TxtF.Shop_PaymentHorse6Born1_1 + TxtF.Shop_PaymentHorse6Born1_2, lLeft, lTop - 2, 147f, 38f, new Vector3(0.7f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
			}
			else
			{
				DrawF.DrawText(TxtF.Shop_PaymentHorse6Born0_1 + TxtF.Shop_PaymentHorse6Born0_2, lLeft, lTop - 2, 147f, 38f, new Vector3(0.7f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
			}
		}
		else if (gPayHorseBorn[lNo] == 2)
		{
			DrawF.DrawText(TxtF.Shop_PaymentHorse5Born2_1 + TxtF.Shop_PaymentHorse5Born2_2, lLeft, lTop - 2, 147f, 38f, new Vector3(0.7f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
		}
		else if (gPayHorseBorn[lNo] == 1)
		{
			DrawF.DrawText(TxtF.Shop_PaymentHorse5Born1_1 + TxtF.Shop_PaymentHorse5Born1_2, lLeft, lTop - 2, 147f, 38f, new Vector3(0.7f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
		}
		else
		{
			DrawF.DrawText(TxtF.Shop_PaymentHorse5Born0_1 + TxtF.Shop_PaymentHorse5Born0_2, lLeft, lTop - 2, 147f, 38f, new Vector3(0.7f, 0.8f, 0f), Color.white, PubF.gDefaultColor, 4);
		}
	}

	/// <summary>
	/// Each test checks isPress first, so one release triggers at most one action. The back button
	/// is tested first on every page.
	/// </summary>
	public virtual void MouseUp()
	{
		lPressPos = ControlF.MouseUpEvent();
		isPress = false;
		if (!isPress && ControlF.isMouseUp(ButBack, lPressPos.x, lPressPos.y))
		{
			// On the package or group page, back returns to the pack grid. Only from the grid does
			// it leave the scene through Back_Process.
			if (gShopScreen == 1 || gShopScreen == 2)
			{
				gShopScreen = 0;
			}
			else
			{
				Back_Process();
			}
			SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (gShopScreen == 0)
		{
			if (!isPress && ControlF.isMouseUp(ButPackageSell, lPressPos.x, lPressPos.y))
			{
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			// Pack and gift buttons respond only while no purchase is running (gBuyStatus 0). This
			// stops a second store flow starting while the first is being polled.
			if (!isPress && gBuyStatus == 0)
			{
				// Gift buttons come in pairs that share one horse grade: 1-2 need slot 1, 3-4 slot
				// 2, 5-6 slot 3 and 7-8 slot 4. These pairs match the slots DisplayPaymentGift
				// reads.
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[1] > 0 && ControlF.isMouseUp(ButPaymentGift1, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(1);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[1] > 0 && ControlF.isMouseUp(ButPaymentGift2, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(2);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[2] > 0 && ControlF.isMouseUp(ButPaymentGift3, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(3);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[2] > 0 && ControlF.isMouseUp(ButPaymentGift4, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(4);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[3] > 0 && ControlF.isMouseUp(ButPaymentGift5, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(5);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[3] > 0 && ControlF.isMouseUp(ButPaymentGift6, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(6);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[4] > 0 && ControlF.isMouseUp(ButPaymentGift7, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(7);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && gPayHorseGrade[4] > 0 && ControlF.isMouseUp(ButPaymentGift8, lPressPos.x, lPressPos.y))
				{
					PreparePaymentGift(8);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					isPress = true;
				}
				if (!isPress)
				{
					int lLength = 1;
					// The first coin tile hit becomes buy item 1 to 6. The random number is
					// cleared before PaymentPrepare requests P01.
					while (lLength < ButDiamond.Length)
					{
						if (ControlF.isMouseUp(ButDiamond[lLength], lPressPos.x, lPressPos.y))
						{
							InAppF.gBuyItem = lLength;
							InAppF.gBuyRndNo = string.Empty;
							PaymentPrepare();
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
							break;
						}
						lLength++;
					}
					lLength = 1;
					while (lLength < ButCredits.Length)
					{
						if (ControlF.isMouseUp(ButCredits[lLength], lPressPos.x, lPressPos.y))
						{
							// Credit tiles are numbered after the six coin packs, so tile 2
							// becomes buy item 8.
							InAppF.gBuyItem = lLength + 6;
							InAppF.gBuyRndNo = string.Empty;
							PaymentPrepare();
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
							break;
						}
						lLength++;
					}
				}
			}
		}
		else if (gShopScreen == 1)
		{
			// The package buy uses the user's current package item as the buy item, unless
			// lDisableBuyButton is set.
			if (!isPress && !lDisableBuyButton && ControlF.isMouseUp(ButPackageSellBuy, lPressPos.x, lPressPos.y))
			{
				InAppF.gBuyItem = PubF.gUSR_PAS_Item;
				InAppF.gBuyRndNo = string.Empty;
				PaymentPrepare();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0 && PubF.gUSR_PAS_Item >= 13 && PubF.gUSR_PAS_Item <= 15 && ControlF.isMouseUp(ButSpecialGift, lPressPos.x, lPressPos.y))
			{
				if (PubF.gUSR_PAS_Item == 13)
				{
					PreparePaymentGift(4);
				}
				else if (PubF.gUSR_PAS_Item == 14)
				{
					PreparePaymentGift(6);
				}
				else if (PubF.gUSR_PAS_Item == 15)
				{
					PreparePaymentGift(8);
				}
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		else if (gShopScreen == 2)
		{
			if (!isPress && ControlF.isMouseUp(ButGroupCoin, lPressPos.x, lPressPos.y))
			{
				// Group purchases use the fixed buy items 16 and 17.
				InAppF.gBuyItem = 16;
				InAppF.gBuyRndNo = string.Empty;
				PaymentPrepare();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButGroupCredits, lPressPos.x, lPressPos.y))
			{
				InAppF.gBuyItem = 17;
				InAppF.gBuyRndNo = string.Empty;
				PaymentPrepare();
				SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// A release that hits no button but lands in PubF.ButWater stores the point and an
		// interval of 250 in the shared PubF fields.
		if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	/// <summary>
	/// Recomputes the pressed flags for the current page from the pointer-down position. Flags
	/// outside the current page keep their last value.
	/// </summary>
	public virtual void MouseDown()
	{
		int i = 0;
		lPressPos = ControlF.MouseDownEvent();
		lMDBack = ControlF.isMouseDown(ButBack, lPressPos.x, lPressPos.y);
		lMDHelp = ControlF.isMouseDown(ButHelp, lPressPos.x, lPressPos.y);
		if (gShopScreen == 0)
		{
			lMDPackageSell = ControlF.isMouseDown(ButPackageSell, lPressPos.x, lPressPos.y);
			// The group-buy button takes presses only when the user has a nonzero group id.
			if ((int)PubF.gGRPID != 0)
			{
				lMDGroupBuy = ControlF.isMouseDown(ButGroupBuy, lPressPos.x, lPressPos.y);
			}
			if (gBuyStatus == 0)
			{
				if (PubF.gPaymentHorseEvents > 0 && PubF.gFirstHorse != 0)
				{
					lMDPaymentGift1 = ControlF.isMouseDown(ButPaymentGift1, lPressPos.x, lPressPos.y);
					lMDPaymentGift2 = ControlF.isMouseDown(ButPaymentGift2, lPressPos.x, lPressPos.y);
					lMDPaymentGift3 = ControlF.isMouseDown(ButPaymentGift3, lPressPos.x, lPressPos.y);
					lMDPaymentGift4 = ControlF.isMouseDown(ButPaymentGift4, lPressPos.x, lPressPos.y);
					lMDPaymentGift5 = ControlF.isMouseDown(ButPaymentGift5, lPressPos.x, lPressPos.y);
					lMDPaymentGift6 = ControlF.isMouseDown(ButPaymentGift6, lPressPos.x, lPressPos.y);
					lMDPaymentGift7 = ControlF.isMouseDown(ButPaymentGift7, lPressPos.x, lPressPos.y);
					lMDPaymentGift8 = ControlF.isMouseDown(ButPaymentGift8, lPressPos.x, lPressPos.y);
				}
				// Pack tiles show as pressed only when no gift button is held, so overlapping
				// areas never look pressed together.
				if (!lMDPaymentGift1 && !lMDPaymentGift2 && !lMDPaymentGift3 && !lMDPaymentGift4 && !lMDPaymentGift5 && !lMDPaymentGift6 && !lMDPaymentGift7 && !lMDPaymentGift8)
				{
					for (i = 1; i < ButDiamond.Length; i++)
					{
						lMDDiamond[i] = ControlF.isMouseDown(ButDiamond[i], lPressPos.x, lPressPos.y);
					}
					for (i = 1; i < ButCredits.Length; i++)
					{
						lMDCredits[i] = ControlF.isMouseDown(ButCredits[i], lPressPos.x, lPressPos.y);
					}
				}
			}
		}
		else if (gShopScreen == 1)
		{
			lMDPackageSellBuy = ControlF.isMouseDown(ButPackageSellBuy, lPressPos.x, lPressPos.y);
			lMDPackageGift = ControlF.isMouseDown(ButPackageGift, lPressPos.x, lPressPos.y);
			lMDSpecialGift = ControlF.isMouseDown(ButSpecialGift, lPressPos.x, lPressPos.y);
		}
		else if (gShopScreen == 2)
		{
			lMDGroupCoin = ControlF.isMouseDown(ButGroupCoin, lPressPos.x, lPressPos.y);
			lMDGroupCredits = ControlF.isMouseDown(ButGroupCredits, lPressPos.x, lPressPos.y);
		}
		else
		{
			// Screens outside 0 to 3 take no pressed flags.
			if (gShopScreen != 3)
			{
				return;
			}
			// Horse buttons 1 to 4 take presses only for slots with a grade and once the user's
			// first horse is set.
			for (i = 1; i < ButPayHorse.Length; i++)
			{
				if (gPayHorseGrade[i] > 0 && PubF.gFirstHorse != 0)
				{
					lMDPayHorse[i] = ControlF.isMouseDown(ButPayHorse[i], lPressPos.x, lPressPos.y);
				}
			}
		}
	}

	/// <summary>
	/// Reads the move position at most once per frame, on the first OnGUI pass after Update re-arms
	/// the flag.
	/// </summary>
	public virtual void MouseMove()
	{
		bool lTrue = true;
		if (ControlF.gMouseMove == lTrue)
		{
			lPressPos = ControlF.MouseMoveEvent();
			ControlF.gMouseMove = false;
		}
	}

	/// <summary>
	/// Queues the P01 request that starts a purchase. The chosen item is already in
	/// InAppF.gBuyItem.
	/// </summary>
	public virtual void PaymentPrepare()
	{
		if (true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "P01";
		}
	}

	/// <summary>
	/// Queues the P02 request that reports a finished store purchase, using the order id, payload
	/// and receipt already copied into InAppF.
	/// </summary>
	public virtual void PaymentConfirm()
	{
		Debug.Log("P02");
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "P02";
	}

	/// <summary>
	/// Starts the store purchase for InAppF.gBuyItem and sets gBuyStatus 1 so that OnGUI starts
	/// polling Payment_Finish. Items outside 1 to 10 start no store call but still set that status.
	/// </summary>
	public static void Payment_Start()
	{
		string text = string.Empty;
		Debug.Log("Payment_Start" + InAppF.gBuyItem);
		// The "x2" suffix is added only for pack items 1 to 10 whose sales flag is "2". Item 8
		// with an active flag requests gBuyCreditsID[2] + "x2".
		if (InAppF.gBuyItem >= 1 && InAppF.gBuyItem <= 10 && PubF.Mid(PubF.gInAppSales, InAppF.gBuyItem, 1) == "2")
		{
			text = "x2";
		}
		gBuyStatus = 1;
		switch (InAppF.gBuyItem)
		{
		case 1:
			InAppF.StartInApp(gBuyCoinID[1] + text, 1);
			break;
		case 2:
			InAppF.StartInApp(gBuyCoinID[2] + text, 1);
			break;
		case 3:
			InAppF.StartInApp(gBuyCoinID[3] + text, 1);
			break;
		case 4:
			InAppF.StartInApp(gBuyCoinID[4] + text, 1);
			break;
		case 5:
			InAppF.StartInApp(gBuyCoinID[5] + text, 1);
			break;
		case 6:
			InAppF.StartInApp(gBuyCoinID[6] + text, 1);
			break;
		case 7:
			InAppF.StartInApp(gBuyCreditsID[1] + text, 1);
			break;
		case 8:
			InAppF.StartInApp(gBuyCreditsID[2] + text, 1);
			break;
		case 9:
			InAppF.StartInApp(gBuyCreditsID[3] + text, 1);
			break;
		case 10:
			InAppF.StartInApp(gBuyCreditsID[4] + text, 1);
			break;
		}
	}

	/// <summary>
	/// Polls the result that New_ResultLogger publishes. Status -1 ends the purchase with an error,
	/// 51 moves it to confirmation, and any other value keeps waiting for the next frame.
	/// </summary>
	public virtual void Payment_Finish()
	{
		if (New_ResultLogger.gInAppStatus == -1)
		{
			InAppF.gShowInApp = false;
			// Error codes 1 to 4 show their own text and code 6 shows the fifth text. Any other
			// code closes silently, but the cleanup below still runs.
			switch (New_ResultLogger.gInAppError)
			{
			case 1:
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseError1"), 1);
				break;
			case 2:
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseError2"), 1);
				break;
			case 3:
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseError3"), 1);
				break;
			case 4:
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseError4"), 1);
				break;
			case 6:
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Shop_PurchaseError5"), 1);
				break;
			}
			// Clears the stored purchase and both result fields so that the next frame's poll does
			// not repeat this error.
			SaveDataF.ClearInApp();
			New_ResultLogger.gInAppStatus = 0;
			New_ResultLogger.gInAppError = 0;
			gBuyStatus = 0;
		}
		else
		{
			if (New_ResultLogger.gInAppStatus != 51)
			{
				return;
			}
			// Result fields are reset before copying so the same success is not handled twice.
			// Order id and payload are cut to 50 and 10 characters before P02 sends them.
			New_ResultLogger.gInAppStatus = 0;
			New_ResultLogger.gInAppError = 0;
			InAppF.gShowInApp = false;
			InAppF.gBuyOrderID = string.Empty;
			InAppF.gBuyPayload = string.Empty;
			InAppF.gBuyOrderID = PubF.Left(New_ResultLogger.gIABOrderID, 50);
			InAppF.gBuyPayload = PubF.Left(New_ResultLogger.gIABPayload, 10);
			InAppF.gBuyReceiptNo = New_ResultLogger.gIABReceiptNo;
			gBuyStatus = 2;
			PaymentConfirm();
		}
	}

	/// <summary>
	/// Empties all thirteen package columns together so that the arrays stay the same length.
	/// </summary>
	public static void ClearPackageSell()
	{
		gPAS_Item.Clear();
		gPAS_Credits.Clear();
		gPAS_Coin.Clear();
		gPAS_Food1.Clear();
		gPAS_Food15.Clear();
		gPAS_Food16.Clear();
		gPAS_Food17.Clear();
		gPAS_Food18.Clear();
		gPAS_Item1.Clear();
		gPAS_Item2.Clear();
		gPAS_Item3.Clear();
		gPAS_Item4.Clear();
		gPAS_JockeyCoupon.Clear();
	}

	/// <summary>
	/// Appends one zero row to every package column, keeping the rows in line so that a single
	/// index reads the same package in each.
	/// </summary>
	public static void PushPackageSell()
	{
		gPAS_Item.Push(0);
		gPAS_Credits.Push(0);
		gPAS_Coin.Push(0);
		gPAS_Food1.Push(0);
		gPAS_Food15.Push(0);
		gPAS_Food16.Push(0);
		gPAS_Food17.Push(0);
		gPAS_Food18.Push(0);
		gPAS_Item1.Push(0);
		gPAS_Item2.Push(0);
		gPAS_Item3.Push(0);
		gPAS_Item4.Push(0);
		gPAS_JockeyCoupon.Push(0);
	}

	/// <summary>
	/// Before the package page opens, refresh time is compared as a string with the current time.
	/// An earlier time requests new package data with P05. Otherwise screen 1 opens at once.
	/// </summary>
	public virtual void PreparePackageSell()
	{
		bool lRefresh = false;
		if (gPKS_RefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
		{
			lRefresh = true;
		}
		if (lRefresh)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "P05";
		}
		else
		{
			gShopScreen = 1;
		}
	}

	/// <summary>
	/// Stores the chosen gift type in the shared static field that DisplayPaymentGift reads, then
	/// shows the gift dialog.
	/// </summary>
	public virtual void PreparePaymentGift(int lPayType)
	{
		gSelectPaymentType = lPayType;
		DisplayPaymentGift();
	}

	/// <summary>
	/// Maps package rows 1 to 5 to fixed price labels. Row 3 gives "USD 19.99", and any other row
	/// gives an empty string.
	/// </summary>
	public virtual string PackagePrize(int lArrNo)
	{
		string result = string.Empty;
		if (lArrNo == 1)
		{
			result = "USD 4.99";
		}
		else if (lArrNo == 2)
		{
			result = "USD 9.99";
		}
		else if (lArrNo == 3)
		{
			result = "USD 19.99";
		}
		else if (lArrNo == 4)
		{
			result = "USD 49.99";
		}
		else if (lArrNo == 5)
		{
			result = "USD 99.99";
		}
		return result;
	}

	/// <summary>
	/// Finds the package row whose item matches the user's item, treating item 0 as 11. The scan
	/// starts at 1 and the last match wins, so no match returns row 0.
	/// </summary>
	public virtual int getItemArrNo()
	{
		int result = 0;
		int lItem = PubF.gUSR_PAS_Item;
		if (lItem == 0)
		{
			lItem = 11;
		}
		for (int i = 1; i < gPAS_Item.length; i++)
		{
			if (RuntimeServices.EqualityOperator(lItem, gPAS_Item[i]))
			{
				result = i;
			}
		}
		return result;
	}

	public virtual float CalPayPer()
	{
		return 0f;
	}

	/// <summary>
	/// Builds the gift message line by line with carriage returns: a title, an optional end-date
	/// line, the horse line, and then the rewards. The finished text goes to one message box.
	/// </summary>
	public static void DisplayPaymentGift()
	{
		int lHorseNo = 0;
		int lShowHorse = 1;
		string text = string.Empty;
		// Gift types pair onto horse slots. Type 5 or 6 selects slot 3, and any type outside 1 to
		// 8 leaves slot 0.
		if (gSelectPaymentType == 1 || gSelectPaymentType == 2)
		{
			lHorseNo = 1;
		}
		else if (gSelectPaymentType == 3 || gSelectPaymentType == 4)
		{
			lHorseNo = 2;
		}
		else if (gSelectPaymentType == 5 || gSelectPaymentType == 6)
		{
			lHorseNo = 3;
		}
		else if (gSelectPaymentType == 7 || gSelectPaymentType == 8)
		{
			lHorseNo = 4;
		}
		text = text + TxtF.Shop_PaymentGift1 + PubF.Chr(13);
		// The end-date line is shown unless the first four characters of gPayHorseDisplayEndDate
		// equal the fixed literal. The shown part is the substring PubF.Mid takes from position 6
		// with length 11.
		if (PubF.Left(gPayHorseDisplayEndDate, 4) != "2047")
		{
			text = text + TxtF.Shop_PaymentGift5 + PubF.Mid(gPayHorseDisplayEndDate, 6, 11) + PubF.Chr(13);
		}
		text += PubF.Chr(13);
		if (lShowHorse == 1)
		{
			// The horse line reads "name (born text grade*)". Born values 1 and 2 have their own
			// texts, and any other value uses the run text.
			text = text + TxtF.Shop_PaymentGift2 + gPayHorseName[lHorseNo] + " (";
			if (gPayHorseBorn[lHorseNo] == 1)
			{
				text = text + TxtF.Horse_Born_1 + " ";
			}
			else if (gPayHorseBorn[lHorseNo] == 2)
			{
				text = text + TxtF.Horse_Born_2 + " ";
			}
			else
			{
				text = text + TxtF.Horse_Run + " ";
			}
			text = text + PubF.CStr(gPayHorseGrade[lHorseNo]) + "*)";
			text += PubF.Chr(13);
		}
		if (gPayHorseFood1 + gPayHorseFood15 + gPayHorseFood16 + gPayHorseFood17 + gPayHorseFood18 + gPayHorseItem1 + gPayHorseItem2 + gPayHorseItem3 + gPayHorseItem4 + gPayHorseJockeyCoupon > 0)
		{
			text = text + TxtF.Shop_PaymentGift4 + PubF.Chr(13);
			// Rewards are listed only when their count is above zero. Food17 and Food18 are
			// counted in the total above but have no line of their own here.
			if (gPayHorseFood1 > 0)
			{
				text = text + "  " + TxtF.TrainingNew_Eat[3] + "x" + PubF.CStr(gPayHorseFood1);
				text += PubF.Chr(13);
			}
			if (gPayHorseFood15 > 0)
			{
				text = text + "  " + TxtF.TrainingNew_Eat[4] + "x" + PubF.CStr(gPayHorseFood15);
				text += PubF.Chr(13);
			}
			if (gPayHorseFood16 > 0)
			{
				text = text + "  " + TxtF.TrainingNew_Eat[5] + "x" + PubF.CStr(gPayHorseFood16);
				text += PubF.Chr(13);
			}
			if (gPayHorseItem1 > 0)
			{
				text = text + "  " + TxtF.Horse_Item[1] + "x" + PubF.CStr(gPayHorseItem1);
				text += PubF.Chr(13);
			}
			if (gPayHorseItem2 > 0)
			{
				text = text + "  " + TxtF.Horse_Item[2] + "x" + PubF.CStr(gPayHorseItem2);
				text += PubF.Chr(13);
			}
			if (gPayHorseItem3 > 0)
			{
				text = text + "  " + TxtF.Horse_Item[3] + "x" + PubF.CStr(gPayHorseItem3);
				text += PubF.Chr(13);
			}
			if (gPayHorseItem4 > 0)
			{
				text = text + "  " + TxtF.Horse_Item[4] + "x" + PubF.CStr(gPayHorseItem4);
				text += PubF.Chr(13);
			}
			if (gPayHorseJockeyCoupon > 0)
			{
				text = text + "  " + TxtF.User_JockeyCoupon + "x" + PubF.CStr(gPayHorseJockeyCoupon);
				text += PubF.Chr(13);
			}
		}
		MsgBoxF.Start_MsgBox(text, 1);
	}

	public virtual void OnApplicationPause()
	{
	}

	/// <summary>
	/// Leaving the shop hands control to LoadingBoxF.BackScene with argument 1.
	/// </summary>
	public virtual void Back_Process()
	{
		LoadingBoxF.BackScene(1);
	}
}
