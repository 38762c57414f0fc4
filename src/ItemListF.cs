/*
 * Shows the item bag: a boxed list of eight rows, each with an icon, name, owned quantity and a
 * buy button, inside a scroll view. Draw_ItemList rebuilds the header and rows on every GUI pass,
 * and DrawBarContent stores each row's buy-button rect in box coordinates adjusted for scrolling.
 * The mouse handlers hit-test those rects; a buy click goes through PrepareBuyItem to BuyItemF,
 * and a close click is applied at the end of the next draw. Update re-arms the drag flag that
 * MouseMove consumes, and CheckItemX2 marks rows covered by a running double-item event.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ItemListF : MonoBehaviour {
	/// <summary>
	/// Indexed by row number 1 to 8; slot 0 is never used, which is why the loops start at 1.
	/// </summary>
	public static Rect[] ButBuyItemX1 = new Rect[9];
	public static bool[] gMDBuyItemX1 = new bool[9];
	public static Vector2 gItemListScrollPos = Vector2.zero;
	/// <summary>
	/// Content size for the scroll view; its height is replaced by the total row height after each
	/// draw.
	/// </summary>
	public static Rect gItemListScrollArea = new Rect (0,0,760,600);
	public static Rect gItemListScrollDispArea = new Rect (168,196,561,308);
	public static bool gShowItemList;
	public static bool gCloseItemList;
	public static Vector2 lPressPos;
	public static bool isPress;
	public static Rect ButItemListClose;

	public static void Start_ItemList()
	{
		LoadPublicTexture();
		// Draw_ItemList replaces this rect with one derived from the drawn box on every call.
		ButItemListClose = new Rect(PubF.ALeft(714), PubF.ATop(57), PubF.AWidth(80), PubF.AHeight(80));

		gCloseItemList = false;
		gShowItemList = true;
	}

	public static void Draw_ItemList(float lTimeElapsed)
	{
		int lTop = 0;
		int lLeft = 168;
		Vector4 lVector4;
		
		if (gShowItemList == true) {
			lVector4 = DrawF.Draw_NewBox (1, 800, 620, true, TxtF.ItemList_Bag);
			
			ButItemListClose = PubF.ARect ((int)lVector4.z, (int)lVector4.w, 46, 46);

			PubF.ClearHeaderArr ();
			PubF.SetHeaderArr (TxtF.ItemList_Desc, 450);
			PubF.SetHeaderArr (TxtF.Shop_StockQty, 150);
			PubF.SetHeaderArr (string.Empty, 150);
			PubF.Draw_New_Bar_Heading(3, (int)(lVector4.x + 20), (int)(lVector4.y + 60));

			gItemListScrollDispArea = new Rect(lVector4.x + 20, lVector4.y + 120, 780, 480);
			// Scaling GUI.matrix lets rows be laid out in design units inside the scroll view; it
			// is set back to identity right after EndScrollView.
			GUI.matrix = Matrix4x4.Scale (new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			gItemListScrollPos = GUI.BeginScrollView(gItemListScrollDispArea, gItemListScrollPos, gItemListScrollArea);
			
			lLeft = 0;
			// Arguments are row number, BuyItemF item number, type (1 food, 2 horse, 3 rider),
			// icon and text index, and owned quantity; lTop grows by 60 per row.
			DrawBarContent(1, 1, 1, 3, lLeft, lTop, PubF.gUserFood1, lVector4);
			lTop += 60;
			DrawBarContent(2, 2, 1, 4, lLeft, lTop, PubF.gUserFood15, lVector4);
			lTop += 60;
			DrawBarContent(3, 3, 1, 5, lLeft, lTop, PubF.gUserFood16, lVector4);
			lTop += 60;
			DrawBarContent(4, 6, 2, 1, lLeft, lTop, PubF.gUserItem[1], lVector4);
			lTop += 60;
			DrawBarContent(5, 7, 2, 2, lLeft, lTop, PubF.gUserItem[2], lVector4);
			lTop += 60;
			DrawBarContent(6, 8, 2, 3, lLeft, lTop, PubF.gUserItem[3], lVector4);
			lTop += 60;
			DrawBarContent(7, 9, 2, 4, lLeft, lTop, PubF.gUserItem[4], lVector4);
			lTop += 60;
			DrawBarContent(8, 10, 3, 0, lLeft, lTop, PubF.gUserJockeyCoupon, lVector4);
			lTop += 60;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale (new Vector3(1, 1, 1));
			// With 8 rows this is 480, equal to the display height, so the content fits; the new
			// height only takes effect on the next BeginScrollView.
			gItemListScrollArea.height = lTop;

			if (NetProcessF.gNetProcessStart == false && MsgBoxF.gShowMsgBox == false && BuyItemF.gShowBuyItem == false) {
				MouseMove ();
				MouseDown ();
				MouseUp ();
			}

			// Closing is applied after input handling, so a close click hides the list within the
			// same draw call.
			if (gCloseItemList == true) {
				gShowItemList = false;
				ClearPublicTexture();
			}
		}
	}

	public static void DrawBarContent (int lArrNo, int lItemNo, int lType, int lItemArr, int lLeft, int lTop, int lQty, Vector4 lVector4)
	{
		PubF.SetDetailArr (0, (Texture)null); //--0. foodpic
		PubF.SetDetailArr (1, PubF.CStr(lQty), 1, Color.yellow, 4); //--1. qty	
		PubF.SetDetailArr (2, (Texture)null); //--2. buy
		
		// Rows sit at 60 × (row - 1) inside the scroll view, e.g. row 4 at 180.
		PubF.Draw_New_Bar_Detail(3, lArrNo, false, 0, 60*(lArrNo-1));
		if (lType == 1) { //--food
			DrawF.DrawSimpleTexture((Texture)PubF.TexTR_FoodIcon[lItemArr], (int)(PubF.ObjVal(PubF.gHeaderLeft[0]) + 3), 1 + 60*(lArrNo-1), 60, 60, true);
			DrawF.DrawTextScroll(TxtF.TrainingNew_Eat[lItemArr], (int)(PubF.ObjVal(PubF.gHeaderLeft[0]) + 90), 60*(lArrNo-1), 380, 60, 0, 24, Color.white, PubF.gDefaultColor, 3, false);
		}
		else if (lType == 2) { //--horse
			DrawF.DrawSimpleTexture((Texture)PubF.TexHS_btn_training_injection[lItemArr], (int)(PubF.ObjVal(PubF.gHeaderLeft[0]) + 3), 1 + 60*(lArrNo-1), 60, 60, true);
			DrawF.DrawTextScroll(TxtF.Horse_Item[lItemArr], (int)(PubF.ObjVal(PubF.gHeaderLeft[0]) + 90), 60*(lArrNo-1), 380, 60, 0, 24, Color.white, PubF.gDefaultColor, 3, false);
		}
		else if (lType == 3) { //--rider
			DrawF.DrawSimpleTexture((Texture)PubF.TexTR_rider_ticket, (int)(PubF.ObjVal(PubF.gHeaderLeft[0]) + 3), 1 + 60*(lArrNo-1), 60, 60, true);
			DrawF.DrawTextScroll(TxtF.User_JockeyCoupon, (int)(PubF.ObjVal(PubF.gHeaderLeft[0]) + 90), 60*(lArrNo-1), 380, 60, 0, 24, Color.white, PubF.gDefaultColor, 3, false);
		}
		DrawF.Draw_NewButtonDown(2, (int)(PubF.ObjVal(PubF.gHeaderLeft[2])+5), 4 + 60*(lArrNo-1), (int)(PubF.ObjVal(PubF.gHeaderWidth[2])-10), gMDBuyItemX1[lArrNo], true);
		DrawF.DrawTextScroll(TxtF.Shop_Buy, (int)PubF.gHeaderLeft[2], 60*(lArrNo-1), (int)PubF.gHeaderWidth[2], 60, 0, 22, Color.black, PubF.gDefaultColor, 4, false, true);
		
		// The hit rect is box top + 130 + 60 × (row - 1) minus the scroll offset, so it follows
		// scrolling; row 3 scrolled by 30 sits at box top + 220.
		ButBuyItemX1[lArrNo] = PubF.ARect((int)(lVector4.x + 20 + PubF.ObjVal (PubF.gHeaderLeft [2])), (int)(lVector4.y + 130 + 60 * (lArrNo - 1) - gItemListScrollPos.y), 150, 60);

		if (CheckItemX2 (lType, lItemNo) == true) {
			// lTop equals 60 × (lArrNo - 1) for every row, so the badge lines up with the row it
			// marks.
			DrawF.DrawSimpleTexture((Texture)PubF.TexSH_x2, (int)(PubF.ObjVal (PubF.gHeaderLeft [2]) + PubF.ObjVal (PubF.gHeaderWidth [2]) - 60), lTop + 4, true);
		}
	}
	
	public static void MouseUp () {
		int i;
		
		if (gShowItemList == true) {
			lPressPos = ControlF.MouseUpEvent ();
			
			isPress = false;
			// Buy buttons react only when the release is inside the visible scroll area, so rows
			// scrolled out of view can't be hit; the first matching row wins.
			if (isPress == false && PubF.CheckInArea(lPressPos, gItemListScrollDispArea) == true) {
				for (i=1;i<ButBuyItemX1.Length;i++) {
					if (ControlF.isMouseUp(ButBuyItemX1[i], lPressPos.x, lPressPos.y) == true){
						PrepareBuyItem(i);
						SoundF.SoundPlay (0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
						break;
					}
				}
			}
			if (isPress == false && ControlF.isMouseUp(ButItemListClose, lPressPos.x, lPressPos.y) == true) {
				gCloseItemList = true;
				SoundF.SoundPlay (0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		
		if (isPress == false && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y) == true){
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		} 
	}
	
	public static void MouseDown () {
		int i;
		
		if (gShowItemList == true) {

			lPressPos = ControlF.MouseDownEvent ();
			
			//--uncheck all
			for (i=1;i<gMDBuyItemX1.Length;i++) gMDBuyItemX1[i] = false;
			
			if (PubF.CheckInArea (lPressPos, gItemListScrollDispArea) == true) {
				for (i=1;i<gMDBuyItemX1.Length;i++) {
					gMDBuyItemX1[i] = ControlF.isMouseDown(ButBuyItemX1[i], lPressPos.x, lPressPos.y);
				}
			}
		}
	}
	
	public static bool MouseMove () {
		// Update sets ControlF.gMouseMove and this clears it, so the drag offset is applied at
		// most once per frame.
		if (gShowItemList == true && ControlF.gMouseMove == true) {
			Event e = Event.current;
			lPressPos = ControlF.MouseMoveEvent ();
			
			gItemListScrollPos.y += ControlF.isMouseMove (PubF.ARect((int)gItemListScrollDispArea.x, (int)gItemListScrollDispArea.y, (int)gItemListScrollDispArea.width, (int)gItemListScrollDispArea.height), lPressPos.x, lPressPos.y);
			
			ControlF.gMouseMove = false;
		}
		
		return false;
	}
	
	public static void LoadPublicTexture()
	{
	}
	
	public static void ClearPublicTexture()
	{
		Debug.Log("ItemListF.ClearPublicTexture");
	}

	public static void Update()
	{
		ControlF.gMouseMove = true;
	}

	public static void PrepareBuyItem(int x)
	{
		// Rows map to the same item numbers DrawBarContent is given: rows 1 to 3 to items 1 to 3,
		// rows 4 to 8 to items 6 to 10; any other value starts nothing.
		if (x == 1) BuyItemF.Start_BuyItem(1);
		if (x == 2) BuyItemF.Start_BuyItem(2);
		if (x == 3) BuyItemF.Start_BuyItem(3);
		if (x == 4) BuyItemF.Start_BuyItem(6);
		if (x == 5) BuyItemF.Start_BuyItem(7);
		if (x == 6) BuyItemF.Start_BuyItem(8);
		if (x == 7) BuyItemF.Start_BuyItem(9);
		if (x == 8) BuyItemF.Start_BuyItem(10);
	}

	public static bool CheckItemX2(int lType, int lItemNo)
	{
		bool lReturn = false;
		
		if (PubF.gEVE_DoubleItem == 1 && PubF.gEVE_DoubleItem_Gift != string.Empty) {
			// The current time must lie strictly between the event start and end, compared as the
			// strings PubF.DateToStr produces.
			if (PubF.gEVE_DoubleItem_StartDate.CompareTo (PubF.DateToStr (System.DateTime.Now)) < 0 && PubF.gEVE_DoubleItem_EndDate.CompareTo (PubF.DateToStr (System.DateTime.Now)) > 0) {
				if (lType == 1) { //--food
					// Food items are matched as ~N~, e.g. item 2 as "~2~".
					if (PubF.inStr (PubF.gEVE_DoubleItem_Gift, "~" + PubF.CStr (lItemNo) + "~") > 0)
						lReturn = true;
				} else if (lType == 2) { //--horse
					// Horse items use prefix 2 plus a two-digit number, e.g. item 7 as "~207~";
					// rider items use prefix 3, e.g. item 10 as "~310~".
					if (PubF.inStr (PubF.gEVE_DoubleItem_Gift, "~2" + PubF.Right ("0" + PubF.CStr (lItemNo), 2) + "~") > 0)
						lReturn = true;
				} else if (lType == 3) { //--rider
					if (PubF.inStr (PubF.gEVE_DoubleItem_Gift, "~3" + PubF.Right ("0" + PubF.CStr (lItemNo), 2) + "~") > 0)
						lReturn = true;
				}
			}
		}
		return lReturn;
	}
}
