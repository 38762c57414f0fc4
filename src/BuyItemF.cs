/*
 * Shows a modal purchase window for one item type, offered in three packs, and turns a click on a
 * pack into a coin check and a pending network purchase. Start_BuyItem loads the pack textures,
 * picks the item's prices, pack sizes and base plan number, and raises gShowBuyItem. Draw_BuyItem
 * must then be called every frame to draw the packs and, unless a network process or message box
 * is active, poll MouseMove, MouseDown and MouseUp in that order. A release on a pack calls
 * PrepareBuyItem, which either shows a not-enough-coins message or stores the plan and quantity
 * and sets NetProcessF.gNetProcessStart. The close button sets gCloseBuyItem, and the rest of that
 * Draw_BuyItem call hides the window and unloads its textures.
 */
using System;

using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Every member is static and callers drive the window through Start_BuyItem and Draw_BuyItem, so
/// the window has a single shared set of state; no Unity message methods are declared here.
/// </summary>
[System.Serializable]
public class BuyItemF : MonoBehaviour
{
	// [ Declaring Public Variables ]
	[NonSerialized]
	public static bool gShowBuyItem = false;

	/// <summary>
	/// Set by the close button in MouseUp. Draw_BuyItem checks it after input handling, then hides
	/// the window and unloads its textures. Start_BuyItem clears it so a reopened window is not
	/// closed at once.
	/// </summary>
	[NonSerialized]
	public static bool gCloseBuyItem = false;

	/// <summary>
	/// Item chosen in Start_BuyItem; only 1, 2, 3, 6, 7, 8, 9 and 10 get prices and pictures. Any
	/// other value leaves the price tables and base plan from the previous call and draws no packs,
	/// though the close button still works.
	/// </summary>
	[NonSerialized]
	public static int gBuyItemNo = 0;

	/// <summary>
	/// Plan number of the last purchase PrepareBuyItem accepted, stored just before it raises the
	/// network process flag.
	/// </summary>
	[NonSerialized]
	public static int gBuyItemPlanNo = 0;

	/// <summary>
	/// Quantity of that purchase after the multiplier, e.g. the 10-pack on a doubled frame stores
	/// 20.
	/// </summary>
	[NonSerialized]
	public static int gBuyItemQty = 0;

	/// <summary>
	/// Price of each pack, indexed 1 to 3 by pack number; slot 0 is never used, which is why these
	/// arrays have four slots.
	/// </summary>
	[NonSerialized]
	public static int[] gBuyItem_Coin = new int[4];

	/// <summary>
	/// Pack sizes 1, 3 and 10 at indexes 1 to 3, drawn as the "x" label on each pack and passed to
	/// PrepareBuyItem.
	/// </summary>
	[NonSerialized]
	public static int[] gBuyItem_Qty = new int[4];

	/// <summary>
	/// Base plan for the item, always item number times ten plus one (61 for item 6). MouseUp adds
	/// 0, 1 or 2 for packs 1 to 3, so item 6 buys under plans 61, 62 and 63.
	/// </summary>
	[NonSerialized]
	public static int gBuyPlanNo = 0;

	/// <summary>
	/// Quantity multiplier, reset to 1 at the start of each drawn frame and set to 2 while
	/// ItemListF.CheckItemX2(1, gBuyItemNo) is true. Draw_BuyItem sets it before polling input, so
	/// a purchase in the same frame uses that frame's value.
	/// </summary>
	[NonSerialized]
	public static int gBuyItemX2 = 1;

	/// <summary>
	/// Screen rectangles of the pack buttons, rebuilt every frame by Draw_BuyItem at slots 1 to 3
	/// and hit-tested by MouseDown and MouseUp.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Rect[] ButBuyItem = new UnityEngine.Rect[11];

	/// <summary>
	/// Held-down state per button slot, written by MouseDown and passed to Draw_NewButtonDown so
	/// the button is drawn pressed on the next frame.
	/// </summary>
	[NonSerialized]
	public static bool[] gMDBuyItem = new bool[11];

	/// <summary>
	/// Last position returned by ControlF's down or up event, shared by MouseDown, MouseUp and the
	/// water effect.
	/// </summary>
	[NonSerialized]
	public static Vector2 lPressPos = default(Vector2);

	/// <summary>
	/// Cleared at the start of each MouseUp and set by the first handler that takes the release, so
	/// one release triggers at most one action even where rectangles overlap.
	/// </summary>
	[NonSerialized]
	public static bool isPress = false;

	/// <summary>
	/// 46 by 46 close button placed at the z and w values returned by DrawF.Draw_NewBox.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Rect ButBuyItemClose;

	/// <summary>
	/// Pack pictures per item, filled at slots 1 to 3 by LoadPublicTexture and released by
	/// ClearPublicTexture; slot 0 stays empty. Item 1 draws the ginseng set, 2 beer, 3 vitamin, 6
	/// to 9 the four injection sets and 10 the ticket set.
	/// </summary>
	[NonSerialized]
	public static Texture2D[] TexTR_btn_buy_beer = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexTR_btn_buy_ginseng = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexTR_btn_buy_vitamin = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexHS_btn_training_injection_1 = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexHS_btn_training_injection_2 = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexHS_btn_training_injection_3 = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexHS_btn_training_injection_4 = new Texture2D[4];

	[NonSerialized]
	public static Texture2D[] TexTR_rider_ticket = new Texture2D[4];

	/// <summary>
	/// Opens the window for one item. Textures are loaded first so the first Draw_BuyItem call can
	/// draw them; then the item's three prices, the pack sizes and the base plan are set, and the
	/// show flag is raised last.
	/// </summary>
	public static void Start_BuyItem(int lItemNo)
	{
		LoadPublicTexture();
		gBuyItemNo = lItemNo;
		// Each branch has the same shape: three prices from PubF, pack sizes 1, 3 and 10, and base
		// plan item number times ten plus one.
		if (gBuyItemNo == 1)
		{
			gBuyItem_Coin[1] = PubF.gBuyFoodCoin1_x1;
			gBuyItem_Coin[2] = PubF.gBuyFoodCoin1_x3;
			gBuyItem_Coin[3] = PubF.gBuyFoodCoin1_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 11;
		}
		if (gBuyItemNo == 2)
		{
			gBuyItem_Coin[1] = PubF.gBuyFoodCoin15_x1;
			gBuyItem_Coin[2] = PubF.gBuyFoodCoin15_x3;
			gBuyItem_Coin[3] = PubF.gBuyFoodCoin15_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 21;
		}
		if (gBuyItemNo == 3)
		{
			gBuyItem_Coin[1] = PubF.gBuyFoodCoin16_x1;
			gBuyItem_Coin[2] = PubF.gBuyFoodCoin16_x3;
			gBuyItem_Coin[3] = PubF.gBuyFoodCoin16_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 31;
		}
		if (gBuyItemNo == 6)
		{
			gBuyItem_Coin[1] = PubF.gBuyItemCoin1_x1;
			gBuyItem_Coin[2] = PubF.gBuyItemCoin1_x3;
			gBuyItem_Coin[3] = PubF.gBuyItemCoin1_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 61;
		}
		if (gBuyItemNo == 7)
		{
			gBuyItem_Coin[1] = PubF.gBuyItemCoin2_x1;
			gBuyItem_Coin[2] = PubF.gBuyItemCoin2_x3;
			gBuyItem_Coin[3] = PubF.gBuyItemCoin2_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 71;
		}
		if (gBuyItemNo == 8)
		{
			gBuyItem_Coin[1] = PubF.gBuyItemCoin3_x1;
			gBuyItem_Coin[2] = PubF.gBuyItemCoin3_x3;
			gBuyItem_Coin[3] = PubF.gBuyItemCoin3_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 81;
		}
		if (gBuyItemNo == 9)
		{
			gBuyItem_Coin[1] = PubF.gBuyItemCoin4_x1;
			gBuyItem_Coin[2] = PubF.gBuyItemCoin4_x3;
			gBuyItem_Coin[3] = PubF.gBuyItemCoin4_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 91;
		}
		if (gBuyItemNo == 10)
		{
			gBuyItem_Coin[1] = PubF.gBuyJocCouCoin_x1;
			gBuyItem_Coin[2] = PubF.gBuyJocCouCoin_x3;
			gBuyItem_Coin[3] = PubF.gBuyJocCouCoin_x10;
			gBuyItem_Qty[1] = 1;
			gBuyItem_Qty[2] = 3;
			gBuyItem_Qty[3] = 10;
			gBuyPlanNo = 101;
		}
		// Clearing the close flag before raising the show flag keeps a close left over from the
		// previous window from hiding this one on its first drawn frame.
		gCloseBuyItem = false;
		gShowBuyItem = true;
	}

	/// <summary>
	/// Per-frame draw and input step that does nothing while gShowBuyItem is false; lTimeElapsed is
	/// not read.
	/// </summary>
	public static void Draw_BuyItem(float lTimeElapsed)
	{
		if (gShowBuyItem)
		{
			int lPackNo = 0;
			DrawF.Draw_Dark_BG();
			// The x and y of the returned vector are the origin for every pack; z and w place the
			// close button.
			UnityEngine.Vector4 vector = DrawF.Draw_NewBox(2, 680, 310, true);
			ButBuyItemClose = PubF.ARect((int)vector.z, (int)vector.w, 46, 46);
			// Reset every frame so the multiplier and x2 badge apply only while CheckItemX2 still
			// reports true.
			gBuyItemX2 = 1;
			// Each item branch draws three packs in a row 220 pixels apart: pack n's frame sits at
			// x + 20 + (n - 1) * 220, i.e. x+20, x+240 and x+460, with its picture, quantity
			// label, price button at y+216 and any x2 badge at fixed offsets from that.
			if (gBuyItemNo == 1)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexTR_btn_buy_ginseng[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					// The button rectangle is written through a reference into ButBuyItem[n] so
					// MouseDown and MouseUp hit-test the position drawn this frame; gMDBuyItem[n]
					// selects the pressed look.
					ref UnityEngine.Rect reference = ref ButBuyItem[lPackNo];
					reference = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 2)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexTR_btn_buy_beer[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference2 = ref ButBuyItem[lPackNo];
					reference2 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 3)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexTR_btn_buy_vitamin[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference3 = ref ButBuyItem[lPackNo];
					reference3 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 6)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexHS_btn_training_injection_1[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference4 = ref ButBuyItem[lPackNo];
					reference4 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 7)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexHS_btn_training_injection_2[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference5 = ref ButBuyItem[lPackNo];
					reference5 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 8)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexHS_btn_training_injection_3[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference6 = ref ButBuyItem[lPackNo];
					reference6 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 9)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexHS_btn_training_injection_4[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference7 = ref ButBuyItem[lPackNo];
					reference7 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			if (gBuyItemNo == 10)
			{
				lPackNo = 1;
				while (lPackNo <= 3)
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_btn_purchase_box, (int)(vector.x + 20 + (lPackNo - 1) * 220), (int)(vector.y + 30));
					DrawF.DrawSimpleTexture(TexTR_rider_ticket[lPackNo], (int)(vector.x + 68 + (lPackNo - 1) * 220), (int)(vector.y + 105));
					PubF.DrawNumber(RuntimeServices.op_Addition("x", PubF.CStr(gBuyItem_Qty[lPackNo])), (int)(vector.x + 50 + (lPackNo - 1) * 220), (int)(vector.y + 40), 150, 50, 4, Color.yellow);
					ref UnityEngine.Rect reference8 = ref ButBuyItem[lPackNo];
					reference8 = DrawF.Draw_NewButtonDown(12, (int)(vector.x + 40 + (lPackNo - 1) * 220 + 10), (int)(vector.y + 216), 140, gBuyItem_Coin[lPackNo], gMDBuyItem[lPackNo], false, false);
					if (ItemListF.CheckItemX2(1, gBuyItemNo))
					{
						gBuyItemX2 = 2;
						DrawF.DrawSimpleTexture(PubF.TexSH_x2, (int)(vector.x + 150 + (lPackNo - 1) * 220), (int)(vector.y + 160));
					}
					lPackNo++;
				}
			}
			// Input is skipped while a purchase request runs or a message box is open; since
			// PrepareBuyItem raises gNetProcessStart, a second click cannot start another purchase
			// until that flag is cleared.
			if (!(NetProcessF.gNetProcessStart || MsgBoxF.gShowMsgBox))
			{
				// Polled after the packs are drawn, so hit tests use this frame's rectangles and
				// gBuyItemX2.
				MouseMove();
				MouseDown();
				MouseUp();
			}
			// Closing happens after drawing and input in the same call, so the frame that handled
			// the close click still drew with the textures before they are unloaded.
			if (gCloseBuyItem)
			{
				gShowBuyItem = false;
				ClearPublicTexture();
			}
		}
	}

	/// <summary>
	/// Handles a release: buttons 1 to 3 buy packs 1 to 3 with their price and size, and the close
	/// button requests closing; each accepted click plays a sound whether or not the purchase then
	/// passes the coin check.
	/// </summary>
	public static void MouseUp()
	{
		if (gShowBuyItem)
		{
			lPressPos = ControlF.MouseUpEvent();
			isPress = false;
			// isPress was just cleared, so this first test always runs; later tests are skipped
			// once one matches.
			if (!isPress && ControlF.isMouseUp(ButBuyItem[1], lPressPos.x, lPressPos.y))
			{
				PrepareBuyItem(gBuyPlanNo, gBuyItem_Coin[1], gBuyItem_Qty[1]);
				SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBuyItem[2], lPressPos.x, lPressPos.y))
			{
				PrepareBuyItem(gBuyPlanNo + 1, gBuyItem_Coin[2], gBuyItem_Qty[2]);
				SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBuyItem[3], lPressPos.x, lPressPos.y))
			{
				PrepareBuyItem(gBuyPlanNo + 2, gBuyItem_Coin[3], gBuyItem_Qty[3]);
				SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (!isPress && ControlF.isMouseUp(ButBuyItemClose, lPressPos.x, lPressPos.y))
			{
				gCloseBuyItem = true;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// A release on PubF.ButWater that no handler above took starts the water effect at the
		// release point with an interval of 250.
		if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	/// <summary>
	/// Reads the press position and records, for each listed slot, whether it falls inside that
	/// slot's ButBuyItem rectangle; Draw_BuyItem passes the flags for slots 1 to 3 to the pack
	/// buttons.
	/// </summary>
	public static void MouseDown()
	{
		if (gShowBuyItem)
		{
			lPressPos = ControlF.MouseDownEvent();
			ref bool reference = ref gMDBuyItem[1];
			reference = ControlF.isMouseDown(ButBuyItem[1], lPressPos.x, lPressPos.y);
			ref bool reference2 = ref gMDBuyItem[2];
			reference2 = ControlF.isMouseDown(ButBuyItem[2], lPressPos.x, lPressPos.y);
			ref bool reference3 = ref gMDBuyItem[3];
			reference3 = ControlF.isMouseDown(ButBuyItem[3], lPressPos.x, lPressPos.y);
			ref bool reference4 = ref gMDBuyItem[6];
			reference4 = ControlF.isMouseDown(ButBuyItem[6], lPressPos.x, lPressPos.y);
			ref bool reference5 = ref gMDBuyItem[7];
			reference5 = ControlF.isMouseDown(ButBuyItem[7], lPressPos.x, lPressPos.y);
			ref bool reference6 = ref gMDBuyItem[8];
			reference6 = ControlF.isMouseDown(ButBuyItem[8], lPressPos.x, lPressPos.y);
			ref bool reference7 = ref gMDBuyItem[9];
			reference7 = ControlF.isMouseDown(ButBuyItem[9], lPressPos.x, lPressPos.y);
			ref bool reference8 = ref gMDBuyItem[10];
			reference8 = ControlF.isMouseDown(ButBuyItem[10], lPressPos.x, lPressPos.y);
		}
	}

	/// <summary>
	/// Returns false without reading input; Draw_BuyItem calls it and ignores the result.
	/// </summary>
	public static bool MouseMove()
	{
		return false;
	}

	/// <summary>
	/// Loads the three pack pictures of every item, 24 textures, whichever item is shown; each call
	/// gets the slot's current value along with the resource name.
	/// </summary>
	public static void LoadPublicTexture()
	{
		TexTR_btn_buy_ginseng[1] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_ginseng[1], "TR_btn_buy_ginseng_1");
		TexTR_btn_buy_ginseng[2] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_ginseng[2], "TR_btn_buy_ginseng_2");
		TexTR_btn_buy_ginseng[3] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_ginseng[3], "TR_btn_buy_ginseng_3");
		TexTR_btn_buy_beer[1] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_beer[1], "TR_btn_buy_beer_1");
		TexTR_btn_buy_beer[2] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_beer[2], "TR_btn_buy_beer_2");
		TexTR_btn_buy_beer[3] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_beer[3], "TR_btn_buy_beer_3");
		TexTR_btn_buy_vitamin[1] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_vitamin[1], "TR_btn_buy_vitamin_1");
		TexTR_btn_buy_vitamin[2] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_vitamin[2], "TR_btn_buy_vitamin_2");
		TexTR_btn_buy_vitamin[3] = (Texture2D)PubF.LoadTextureFromRes(TexTR_btn_buy_vitamin[3], "TR_btn_buy_vitamin_3");
		TexHS_btn_training_injection_1[1] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_1[1], "HS_btn_training_injection_1_1");
		TexHS_btn_training_injection_1[2] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_1[2], "HS_btn_training_injection_1_2");
		TexHS_btn_training_injection_1[3] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_1[3], "HS_btn_training_injection_1_3");
		TexHS_btn_training_injection_2[1] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_2[1], "HS_btn_training_injection_2_1");
		TexHS_btn_training_injection_2[2] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_2[2], "HS_btn_training_injection_2_2");
		TexHS_btn_training_injection_2[3] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_2[3], "HS_btn_training_injection_2_3");
		TexHS_btn_training_injection_3[1] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_3[1], "HS_btn_training_injection_3_1");
		TexHS_btn_training_injection_3[2] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_3[2], "HS_btn_training_injection_3_2");
		TexHS_btn_training_injection_3[3] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_3[3], "HS_btn_training_injection_3_3");
		TexHS_btn_training_injection_4[1] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_4[1], "HS_btn_training_injection_4_1");
		TexHS_btn_training_injection_4[2] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_4[2], "HS_btn_training_injection_4_2");
		TexHS_btn_training_injection_4[3] = (Texture2D)PubF.LoadTextureFromRes(TexHS_btn_training_injection_4[3], "HS_btn_training_injection_4_3");
		TexTR_rider_ticket[1] = (Texture2D)PubF.LoadTextureFromRes(TexTR_rider_ticket[1], "TR_rider_ticket_1");
		TexTR_rider_ticket[2] = (Texture2D)PubF.LoadTextureFromRes(TexTR_rider_ticket[2], "TR_rider_ticket_2");
		TexTR_rider_ticket[3] = (Texture2D)PubF.LoadTextureFromRes(TexTR_rider_ticket[3], "TR_rider_ticket_3");
	}

	/// <summary>
	/// Unloads each texture LoadPublicTexture filled through Resources.UnloadAsset, then nulls
	/// every slot so none keeps pointing at an unloaded texture; Draw_BuyItem calls it once the
	/// window closes.
	/// </summary>
	public static void ClearPublicTexture()
	{
		UnityEngine.Debug.Log("BuyItemF.ClearPublicTexture");
		Resources.UnloadAsset(TexTR_btn_buy_ginseng[1]);
		Resources.UnloadAsset(TexTR_btn_buy_ginseng[2]);
		Resources.UnloadAsset(TexTR_btn_buy_ginseng[3]);
		Resources.UnloadAsset(TexTR_btn_buy_beer[1]);
		Resources.UnloadAsset(TexTR_btn_buy_beer[2]);
		Resources.UnloadAsset(TexTR_btn_buy_beer[3]);
		Resources.UnloadAsset(TexTR_btn_buy_vitamin[1]);
		Resources.UnloadAsset(TexTR_btn_buy_vitamin[2]);
		Resources.UnloadAsset(TexTR_btn_buy_vitamin[3]);
		Resources.UnloadAsset(TexHS_btn_training_injection_1[1]);
		Resources.UnloadAsset(TexHS_btn_training_injection_1[2]);
		Resources.UnloadAsset(TexHS_btn_training_injection_1[3]);
		Resources.UnloadAsset(TexHS_btn_training_injection_2[1]);
		Resources.UnloadAsset(TexHS_btn_training_injection_2[2]);
		Resources.UnloadAsset(TexHS_btn_training_injection_2[3]);
		Resources.UnloadAsset(TexHS_btn_training_injection_3[1]);
		Resources.UnloadAsset(TexHS_btn_training_injection_3[2]);
		Resources.UnloadAsset(TexHS_btn_training_injection_3[3]);
		Resources.UnloadAsset(TexHS_btn_training_injection_4[1]);
		Resources.UnloadAsset(TexHS_btn_training_injection_4[2]);
		Resources.UnloadAsset(TexHS_btn_training_injection_4[3]);
		Resources.UnloadAsset(TexTR_rider_ticket[1]);
		Resources.UnloadAsset(TexTR_rider_ticket[2]);
		Resources.UnloadAsset(TexTR_rider_ticket[3]);
		TexTR_btn_buy_ginseng[1] = null;
		TexTR_btn_buy_ginseng[2] = null;
		TexTR_btn_buy_ginseng[3] = null;
		TexTR_btn_buy_beer[1] = null;
		TexTR_btn_buy_beer[2] = null;
		TexTR_btn_buy_beer[3] = null;
		TexTR_btn_buy_vitamin[1] = null;
		TexTR_btn_buy_vitamin[2] = null;
		TexTR_btn_buy_vitamin[3] = null;
		TexHS_btn_training_injection_1[1] = null;
		TexHS_btn_training_injection_1[2] = null;
		TexHS_btn_training_injection_1[3] = null;
		TexHS_btn_training_injection_2[1] = null;
		TexHS_btn_training_injection_2[2] = null;
		TexHS_btn_training_injection_2[3] = null;
		TexHS_btn_training_injection_3[1] = null;
		TexHS_btn_training_injection_3[2] = null;
		TexHS_btn_training_injection_3[3] = null;
		TexHS_btn_training_injection_4[1] = null;
		TexHS_btn_training_injection_4[2] = null;
		TexHS_btn_training_injection_4[3] = null;
		TexTR_rider_ticket[1] = null;
		TexTR_rider_ticket[2] = null;
		TexTR_rider_ticket[3] = null;
	}

	/// <summary>
	/// Compares the price with PubF.gCoin and, when enough coins are held, records the purchase and
	/// starts the network process; no coins are deducted here. Example: with 50 coins a price of 60
	/// shows the message with 50 and changes nothing, while a price of 40 with lQty 3 on a doubled
	/// frame sets gBuyItemQty to 6.
	/// </summary>
	public static void PrepareBuyItem(int lPlan, int lBuyCoin, int lQty)
	{
		bool flag = true;
		// A price equal to the coins held passes, since only a strictly smaller balance fails.
		if (PubF.gCoin < lBuyCoin)
		{
			flag = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
		}
		if ((flag ? 1 : 0) == 1)
		{
			gBuyItemPlanNo = lPlan;
			gBuyItemQty = (int)PubF.Int(lQty * gBuyItemX2);
			// Raising this flag also stops Draw_BuyItem from polling this window's input until it
			// is cleared.
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "U06";
		}
	}
}
