/*
 * Builds the horse equipment screen for the horse at gSelectHorseNo and works out what a pending
 * change would do and cost. The left scroll list has one row per equipment slot and stores a hit
 * rect for each row in ButSelectItem. The right panel shows the options for the slot in
 * lSelectItem and stores their hit rects. Some tabs add a colour grid that shares lShirtScrollPos
 * and lShirtScrollArea with the other colour grids. Stats are computed twice through
 * PubF.getItemValue, first with the horse's stored items and then with the gSelectItem values, and
 * only the stats that differ are listed. The price of the change is then placed on the confirm
 * button.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Runs as part of the GUI pass and writes hit rects into the ButSelectItem, ButSelectItemHA to
	/// HL, ButShirtColour and ButNewItem_Confirm fields. Code that tests clicks reads these rects,
	/// so it sees the layout from the latest call. The method only draws and sets prices; it
	/// changes none of the horse's stored item or colour values.
	/// </summary>
	public virtual void  Draw_HorseItem ()
	{
		// i is the loop index in the right panel and later counts result rows, starting again at 1
		// for the stat diff.
		int i;
		int x;
		int y;
		
		
		// The AddControl calls below read the gItemAdd bonus fields that this call fills, so it
		// must run before them, and before the second getItemValue call overwrites those fields.
		PubF.getItemValue((int)PubF.gHORHA[gSelectHorseNo], (int)PubF.gHORHB[gSelectHorseNo], (int)PubF.gHORHC[gSelectHorseNo], (int)PubF.gHORHD[gSelectHorseNo], (int)PubF.gHORHE[gSelectHorseNo], (int)PubF.gHORHF[gSelectHorseNo], (int)PubF.gHORHG[gSelectHorseNo], (int)PubF.gHORHH[gSelectHorseNo], (int)PubF.gHORHI[gSelectHorseNo], (int)PubF.gHORHJ[gSelectHorseNo], (int)PubF.gHORHK[gSelectHorseNo], (int)PubF.gHORHL[gSelectHorseNo]); //取得白金檔目前裝備物品的能力值
		
		// These base stats come from the per-horse arrays indexed by gSelectHorseNo and form the
		// "before" side of the diff.
		int sPer = (int)PubF.gHORSpeedPer[gSelectHorseNo];
		int pw = (int)PubF.gHORPower[gSelectHorseNo];
		int 綠 = (int)PubF.gHORGreen[gSelectHorseNo];
		int 泥 = (int)PubF.gHORDirt[gSelectHorseNo];
		int 雨 = (int)PubF.gHORRain[gSelectHorseNo];
		int star = (int)PubF.gHORStarting[gSelectHorseNo];
		int 拐 = (int)PubF.gHORTurnRound[gSelectHorseNo];
		int glu = (int)PubF.gHORControl[gSelectHorseNo];
		int heart = (int)PubF.gHORHeart[gSelectHorseNo];
		int 斜 = (int)PubF.gHOROblique[gSelectHorseNo];
		int cw = (int)PubF.gHORClockwise[gSelectHorseNo];
		int ccw = (int)PubF.gHORCounterClock[gSelectHorseNo];
		// AddControl gets each base stat, its item bonus, 0 and the horse's maximum for that stat.
		// The twelve results make the baseline that sPer2 to ccw2 are compared against.
		sPer = AddControl(sPer, PubF.gItemAddSpeed, 0, (int)PubF.gHORMaxSpeedPer[gSelectHorseNo]);
		pw = AddControl(pw, PubF.gItemAddPower, 0, (int)PubF.gHORMaxPower[gSelectHorseNo]);
		綠 = AddControl(綠, PubF.gItemAddGreen, 0, (int)PubF.gHORMaxGreen[gSelectHorseNo]);
		泥 = AddControl(泥, PubF.gItemAddDirt, 0, (int)PubF.gHORMaxDirt[gSelectHorseNo]);
		雨 = AddControl(雨, PubF.gItemAddRain, 0, (int)PubF.gHORMaxRain[gSelectHorseNo]);
		star = AddControl(star, PubF.gItemAddStarting, 0, (int)PubF.gHORMaxStarting[gSelectHorseNo]);
		拐 = AddControl(拐, PubF.gItemAddTurnRound, 0, (int)PubF.gHORMaxTurnRound[gSelectHorseNo]);
		glu = AddControl(glu, PubF.gItemAddControl, 0, (int)PubF.gHORMaxControl[gSelectHorseNo]);
		heart = AddControl(heart, PubF.gItemAddHeart, 0, (int)PubF.gHORMaxHeart[gSelectHorseNo]);
		斜 = AddControl(斜, PubF.gItemAddOblique, 0, (int)PubF.gHORMaxOblique[gSelectHorseNo]);
		cw = AddControl(cw, PubF.gItemAddClockwise, 0, (int)PubF.gHORMaxClockwise[gSelectHorseNo]);
		ccw = AddControl(ccw, PubF.gItemAddCounterClock, 0, (int)PubF.gHORMaxCounterClock[gSelectHorseNo]);
		
		// bg gives the box's top-left corner. The scroll view sits 20 units below that corner,
		// which is why every row hit rect adds bg.y + 20.
		Vector4 bg = DrawF.Draw_NewBox(2, 150, 100, 300, 540, false, string.Empty, false);
		gHorseItemScrollDispArea = new Rect(bg.x, bg.y + 20, 300, 500);
		// The scale matrix lets the scroll contents be laid out in unscaled units. The matrix is
		// reset to identity right after EndScrollView, so boxes drawn later are not scaled twice.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		// gHorseItemScrollArea.height is set at the end of the previous call, so the content
		// height used here lags by one call. Passing GUIStyle.none for both scrollbars hides them.
		gHorseItemScrollPos = GUI.BeginScrollView(gHorseItemScrollDispArea, gHorseItemScrollPos, gHorseItemScrollArea, GUIStyle.none, GUIStyle.none);
		// x and y are in scroll-content space here. Each row is 80 units tall and the rows are
		// stacked from y = 0.
		x = 20;
		y = 0;
		
		//身體
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[1], true, (lSelectItem == 1));
		DrawF.DrawTextScroll(TxtF.Horse_NewHA[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		DrawF.DrawButtonDown(Texequipment_body[gSelectItemHA], x, y, lMDSelectItem[1], true);
		if (lSelectItem == 1)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		// The hit rect turns content space back into screen space by adding the box origin and the
		// 20-unit offset and removing the scroll offset. For example, the head row at y = 160 with
		// a scroll of 100 gets a top of bg.y + 80.
		ButSelectItem[1] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		// Twelve rows of 80 units leave y at 960, and that value becomes the scroll content
		// height.
		y += 80;
		
		//綁繩
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[2], true, (lSelectItem == 2));
		DrawF.DrawTextScroll(TxtF.Horse_NewHB[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// The rope row draws the rope background and then TexTempRope on top. There is no index
		// here, so the row has no "none" state and shows no red x.
		DrawF.DrawButtonDown(Texequipment_rope_bg, x, y, lMDSelectItem[2], true);
		DrawF.DrawButtonDown(TexTempRope, x, y, lMDSelectItem[2], true);
		if (lSelectItem == 2)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[2] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//頭帶
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[3], true, (lSelectItem == 3));
		DrawF.DrawTextScroll(TxtF.Horse_NewHC[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// The icon indexed by gSelectItemHC is drawn first. When an item is chosen, head[0] and
		// the two TexTempHead layers indexed by gSelectItemHC are drawn on top of it.
		DrawF.DrawButtonDown(Texequipment_head[gSelectItemHC], x, y, lMDSelectItem[3], true);
		if (gSelectItemHC > 0)
		{
			DrawF.DrawButtonDown(Texequipment_head[0], x, y, lMDSelectItem[3], true);
			DrawF.DrawButtonDown(TexTempHead1[gSelectItemHC], x, y, lMDSelectItem[3], true);
			DrawF.DrawButtonDown(TexTempHead2[gSelectItemHC], x, y, lMDSelectItem[3], true);
		}
		else
		{
			// A red "x" over the icon means index 0, no item in this slot. The same mark is used
			// in every slot that allows index 0.
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 3)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[3] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//眼睛
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[5], true, (lSelectItem == 5));
		DrawF.DrawTextScroll(TxtF.Horse_NewHE[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// eye[0] is the base icon. When an item is chosen, the chosen eye texture is drawn over it
		// with a tint.
		DrawF.DrawButtonDown(Texequipment_eye[0], x, y, lMDSelectItem[5], true);
		if (gSelectItemHE > 0)
		{
			// Indices 1, 3, 5, 7 and 9 are tinted grey (0.5, 0.5, 0.5) and every other non-zero
			// index is tinted pure blue. The right-panel eye grid uses the same rule.
			if ((gSelectItemHE == 1 || gSelectItemHE == 3 || gSelectItemHE == 5 || gSelectItemHE == 7 || gSelectItemHE == 9))
			{
				GUI.color = new Color(0.5f, 0.5f, 0.5f);
			}
			else
			{
				GUI.color = new Color(0, 0, 1);
			}
			DrawF.DrawButtonDown(Texequipment_eye[gSelectItemHE], x, y, lMDSelectItem[5], true);
			// GUI.color is put back to the default so that the tint does not carry over into the
			// draws that follow.
			GUI.color = PubF.gDefaultColor;
		}
		else
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 5)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[5] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//脚
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[4], true, (lSelectItem == 4));
		DrawF.DrawTextScroll(TxtF.Horse_NewHD[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// The foot row has no "x" branch, so index 0 is drawn like any other foot texture.
		DrawF.DrawButtonDown(Texequipment_foot[gSelectItemHD], x, y, lMDSelectItem[4], true);
		if (lSelectItem == 4)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[4] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		
		//防護毛
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[6], true, (lSelectItem == 6));
		DrawF.DrawTextScroll(TxtF.Horse_NewHF[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		DrawF.DrawButtonDown(Texequipment_wool[gSelectItemHF], x, y, lMDSelectItem[6], true);
		if (gSelectItemHF == 0)
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 6)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[6] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//防噪音毛
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[8], true, (lSelectItem == 8));
		DrawF.DrawTextScroll(TxtF.Horse_NewHH[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// For indices 3 to 5, noisewool[0] is drawn under the chosen texture as a base layer.
		if (gSelectItemHH >= 3 && gSelectItemHH <= 5)
		{
			DrawF.DrawButtonDown(Texequipment_noisewool[0], x, y, lMDSelectItem[8], true);
		}
		DrawF.DrawButtonDown(Texequipment_noisewool[gSelectItemHH], x, y, lMDSelectItem[8], true);
		if (gSelectItemHH == 0)
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 8)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[8] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//耳機
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[7], true, (lSelectItem == 7));
		DrawF.DrawTextScroll(TxtF.Horse_NewHG[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// The ear row follows the same rule as the wool and tongue rows: the chosen texture is
		// drawn and index 0 adds the red x.
		DrawF.DrawButtonDown(Texequipment_ear[gSelectItemHG], x, y, lMDSelectItem[7], true);
		if (gSelectItemHG == 0)
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 7)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[7] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//舌帶
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[10], true, (lSelectItem == 10));
		DrawF.DrawTextScroll(TxtF.Horse_NewHJ[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		DrawF.DrawButtonDown(Texequipment_tongue_belt[gSelectItemHJ], x, y, lMDSelectItem[10], true);
		if (gSelectItemHJ == 0)
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 10)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[10] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//嘴項鐵
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[11], true, (lSelectItem == 11));
		DrawF.DrawTextScroll(TxtF.Horse_NewHK[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// The mouth_iron row has no "x" branch, matching the right-panel grid for slot 11, which
		// starts at index 1.
		DrawF.DrawButtonDown(Texequipment_mouth_iron[gSelectItemHK], x, y, lMDSelectItem[11], true);
		if (lSelectItem == 11)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[11] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//腳繩
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[12], true, (lSelectItem == 12));
		DrawF.DrawTextScroll(TxtF.Horse_NewHL[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		DrawF.DrawButtonDown(Texequipment_leg_bg, x, y, lMDSelectItem[12], true);
		// The leg row always draws the leg background. TexTempLeg is layered on top only for index
		// 1 or higher, and index 0 gets the red x.
		if (gSelectItemHL >= 1)
		{
			DrawF.DrawButtonDown(TexTempLeg[gSelectItemHL], x, y, lMDSelectItem[12], true);
		}
		else if (gSelectItemHL == 0)
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 12)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[12] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		//其他
		DrawF.Draw_NewButtonDown(1, x, y + 6, 260, lMDSelectItem[9], true, (lSelectItem == 9));
		DrawF.DrawTextScroll(TxtF.Horse_NewHI[0], x + 50, y + 6, 200, 50, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		// This row always shows other[0] as its icon, whatever gSelectItemHI is. Only the red x
		// reflects the choice.
		DrawF.DrawButtonDown(Texequipment_other[0], x, y, lMDSelectItem[9], true);
		if (gSelectItemHI == 0)
		{
			PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red, true);
		}
		if (lSelectItem == 9)
		{
			DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x, y, true);
		}
		ButSelectItem[9] = PubF.ARect((int)(bg.x + x), (int)(bg.y + 20 + y - gHorseItemScrollPos.y), 260, 60);
		y += 80;
		
		// EndScrollView must pair with the BeginScrollView above before the matrix is reset.
		// Otherwise later GUI calls would still be clipped to the list.
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		// The height 960 is stored for the next call's BeginScrollView.
		gHorseItemScrollArea.height = y;
		
		// The right panel box starts at 460, 100. Item grids here are laid out directly in screen
		// space from bg2, while the colour grids below use their own scroll-content space.
		Vector4 bg2 = DrawF.Draw_NewBox(2, 460, 100, 340, 540, false, string.Empty, false);
		x = (int)(bg2.x + 20);
		y = (int)(bg2.y + 20);
		// Exactly one branch runs, picked by lSelectItem. Each branch fills only its own button
		// array, and arrays for tabs not shown keep the rects from when they were last drawn.
		if (lSelectItem == 1)
		{
			// The body grid starts at index 1, so it offers no "none" entry. The tick marks the
			// item the horse has stored in gHORHA. The enlarged highlight and the item name mark
			// the pending choice in gSelectItemHA.
			for (i = 1; i  <  ButSelectItemHA.Length; i++)
			{
				ButSelectItemHA[i] = DrawF.DrawButtonDown(Texequipment_body[i], x, y, lMDSelectItemHA[i]);
				if ((int)PubF.gHORHA[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHA == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					Draw_ItemName(bg2, TxtF.Horse_NewHA[gSelectItemHA]);
				}
				x += 80;
				// Columns fall at bg2.x + 20, 100, 180 and 260. After the fourth icon, x reaches
				// bg2.x + 340, which is at least bg2.x + 320, so the grid wraps to a new row 80
				// units lower. This gives four icons per row.
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 2)
		{
			// The rope tab shows only a colour grid, which compares against gHORLineColor and
			// gSelectLineColour.
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				ButShirtColour[i] = new Rect(0, 0, 0, 0);
			}
			// This colour grid sits 20 units below the panel top and is 380 units tall. The head,
			// eye and leg tabs move the same scroll view lower and make it shorter to leave room
			// for their item grids.
			lShirtScrollDispArea = new Rect(bg2.x, bg2.y + 20, 340, 380);
			x = 20;
			y = 0;
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			lShirtScrollPos = GUI.BeginScrollView(lShirtScrollDispArea, lShirtScrollPos, lShirtScrollArea, GUIStyle.none, GUIStyle.none);
			// Colour entries start at index 1. The value at ComHorseF.gShirtColour[i] is what gets
			// compared with the stored and selected colour codes.
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				// The single Texclothes_color swatch is tinted through getJockeyColor for each
				// entry, then GUI.color is restored before the tick and highlight are drawn.
				GUI.color = ComHorseF.getJockeyColor(ComHorseF.gShirtColour[i], true);
				DrawF.DrawButtonDown(Texclothes_color, x, y, lMDShirtColour[i], true);
				GUI.color = PubF.gDefaultColor;
				if ((int)PubF.gHORLineColor[gSelectHorseNo] == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26, true);
				}
				if (gSelectLineColour == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6, true);
				}
				// As in the left list, the hit rect adds the scroll view's offset inside the panel
				// (20 here) and removes the scroll position. This keeps clicks in line with the
				// swatch that is drawn.
				ButShirtColour[i] = PubF.ARect((int)(bg2.x + x), (int)(bg2.y + 20 + y - lShirtScrollPos.y), Texclothes_color.width, Texclothes_color.height);
				x += 80;
				// Columns are at 20, 100, 180 and 260, and the row advances by 75 except after the
				// last entry. For example, with 8 entries (Length 9), a wrap at i = 4 sets y to
				// 75, and the wrap at i = 8 adds nothing. The +75 after the loop then gives 150,
				// which is two rows.
				if (x >= 320)
				{
					x = 20;
					if (i  <  ButShirtColour.Length - 1)
					{
						y += 75;
					}
				}
			}
			// This adds the height of the final row, whether or not that row is full.
			y += 75;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			// The stored height is used by the next call's BeginScrollView for lShirtScrollArea.
			// That area is shared by the rope, head, eye and leg tabs.
			lShirtScrollArea.height = y;
		}
		else if (lSelectItem == 3)
		{
			// The head grid starts at index 0. Entry 0 is the bare head[0] icon with a red x, and
			// the other entries layer the TexTempHead textures over head[0].
			for (i = 0; i  <  ButSelectItemHC.Length; i++)
			{
				if (i > 0)
				{
					ButSelectItemHC[i] = DrawF.DrawButtonDown(Texequipment_head[0], x, y, lMDSelectItemHC[i]);
					DrawF.DrawButtonDown(TexTempHead1[i], x, y, lMDHorseFaceColour1);
					DrawF.DrawButtonDown(TexTempHead2[i], x, y, lMDHorseFaceColour2);
				}
				else if (i == 0)
				{
					ButSelectItemHC[i] = DrawF.DrawButtonDown(Texequipment_head[0], x, y, lMDSelectItemHC[i]);
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHC[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHC == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHC > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHC[gSelectItemHC]);
					}
					else
					{
						PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
			// The separator at bg2.y + 90 sits below the head grid's first row, and the colour
			// scroll starts 30 units below it.
			DrawF.Draw_New_Separate(1, (int)(bg2.x - 8), (int)(bg2.y + 90), 357, false);
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				ButShirtColour[i] = new Rect(0, 0, 0, 0);
			}
			// The head tab's colour grid sets the face mark colour: the tick follows
			// gHORMarkColor1 and the highlight follows gSelectFaceColour1. Because lShirtScrollPos
			// is shared, the scroll offset carries over between tabs.
			lShirtScrollDispArea = new Rect(bg2.x, bg2.y + 120, 340, 260);
			x = 20;
			y = 0;
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			lShirtScrollPos = GUI.BeginScrollView(lShirtScrollDispArea, lShirtScrollPos, lShirtScrollArea, GUIStyle.none, GUIStyle.none);
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				GUI.color = ComHorseF.getJockeyColor(ComHorseF.gShirtColour[i], true);
				DrawF.DrawButtonDown(Texclothes_color, x, y, lMDShirtColour[i], true);
				GUI.color = PubF.gDefaultColor;
				if ((int)PubF.gHORMarkColor1[gSelectHorseNo] == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26, true);
				}
				if (gSelectFaceColour1 == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6, true);
				}
				ButShirtColour[i] = PubF.ARect((int)(bg2.x + x), (int)(bg2.y + 120 + y - lShirtScrollPos.y), Texclothes_color.width, Texclothes_color.height);
				x += 80;
				if (x >= 320)
				{
					x = 20;
					if (i  <  ButShirtColour.Length - 1)
					{
						y += 75;
					}
				}
			}
			y += 75;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			lShirtScrollArea.height = y;
		}
		else if (lSelectItem == 4)
		{
			for (i = 1; i  <  ButSelectItemHD.Length; i++)
			{
				ButSelectItemHD[i] = DrawF.DrawButtonDown(Texequipment_foot[i], x, y, lMDSelectItemHD[i]);
				if ((int)PubF.gHORHD[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHD == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					Draw_ItemName(bg2, TxtF.Horse_NewHD[gSelectItemHD]);
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 5)
		{
			// Every eye entry draws eye[0] first as its clickable base. Non-zero entries then draw
			// the tinted texture over it, while the returned rect comes from the base call.
			for (i = 0; i  <  ButSelectItemHE.Length; i++)
			{
				ButSelectItemHE[i] = DrawF.DrawButtonDown(Texequipment_eye[0], x, y, lMDSelectItemHE[i]);
				if (i > 0)
				{
					if ((i == 1 || i == 3 || i == 5 || i == 7 || i == 9))
					{
						GUI.color = new Color(0.5f, 0.5f, 0.5f);
					}
					else
					{
						GUI.color = new Color(0, 0, 1);
					}
					DrawF.DrawButtonDown(Texequipment_eye[i], x, y, lMDSelectItemHE[i]);
					GUI.color = PubF.gDefaultColor;
				}
				else if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHE[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHE == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHE > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHE[gSelectItemHE]);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
			// The eye tab keeps 240 units for its item grid. Its colour grid is only 130 units
			// tall, and it drives the same face mark colour fields as the head tab.
			DrawF.Draw_New_Separate(1, (int)(bg2.x - 8), (int)(bg2.y + 240), 357, false);
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				ButShirtColour[i] = new Rect(0, 0, 0, 0);
			}
			lShirtScrollDispArea = new Rect(bg2.x, bg2.y + 260, 340, 130);
			x = 20;
			y = 0;
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			lShirtScrollPos = GUI.BeginScrollView(lShirtScrollDispArea, lShirtScrollPos, lShirtScrollArea, GUIStyle.none, GUIStyle.none);
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				GUI.color = ComHorseF.getJockeyColor(ComHorseF.gShirtColour[i], true);
				DrawF.DrawButtonDown(Texclothes_color, x, y, lMDShirtColour[i], true);
				GUI.color = PubF.gDefaultColor;
				if ((int)PubF.gHORMarkColor1[gSelectHorseNo] == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26, true);
				}
				if (gSelectFaceColour1 == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6, true);
				}
				ButShirtColour[i] = PubF.ARect((int)(bg2.x + x), (int)(bg2.y + 260 + y - lShirtScrollPos.y), Texclothes_color.width, Texclothes_color.height);
				x += 80;
				if (x >= 320)
				{
					x = 20;
					if (i  <  ButShirtColour.Length - 1)
					{
						y += 75;
					}
				}
			}
			y += 75;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			lShirtScrollArea.height = y;
		}
		else if (lSelectItem == 6)
		{
			// The wool, ear, noisewool, other and tongue grids start at index 0 so the player can
			// pick "none", shown with a red x.
			for (i = 0; i  <  ButSelectItemHF.Length; i++)
			{
				ButSelectItemHF[i] = DrawF.DrawButtonDown(Texequipment_wool[i], x, y, lMDSelectItemHF[i]);
				if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHF[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHF == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHF > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHF[gSelectItemHF]);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 7)
		{
			for (i = 0; i  <  ButSelectItemHG.Length; i++)
			{
				ButSelectItemHG[i] = DrawF.DrawButtonDown(Texequipment_ear[i], x, y, lMDSelectItemHG[i]);
				if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHG[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHG == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHG > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHG[gSelectItemHG]);
					}
					else
					{
						PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 8)
		{
			for (i = 0; i  <  ButSelectItemHH.Length; i++)
			{
				// This matches the left row: noisewool[0] sits under entries 3 to 5. Only the
				// second DrawButtonDown result is kept as the hit rect.
				if (i >= 3 && i <= 5)
				{
					DrawF.DrawButtonDown(Texequipment_noisewool[0], x, y, lMDSelectItemHH[i]);
				}
				ButSelectItemHH[i] = DrawF.DrawButtonDown(Texequipment_noisewool[i], x, y, lMDSelectItemHH[i]);
				if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHH[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHH == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHH > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHH[gSelectItemHH]);
					}
					else
					{
						PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 9)
		{
			for (i = 0; i  <  ButSelectItemHI.Length; i++)
			{
				ButSelectItemHI[i] = DrawF.DrawButtonDown(Texequipment_other[i], x, y, lMDSelectItemHI[i]);
				if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHI[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHI == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHI > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHI[gSelectItemHI]);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 10)
		{
			for (i = 0; i  <  ButSelectItemHJ.Length; i++)
			{
				ButSelectItemHJ[i] = DrawF.DrawButtonDown(Texequipment_tongue_belt[i], x, y, lMDSelectItemHJ[i]);
				if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				if ((int)PubF.gHORHJ[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHJ == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					if (gSelectItemHJ > 0)
					{
						Draw_ItemName(bg2, TxtF.Horse_NewHJ[gSelectItemHJ]);
					}
					else
					{
						PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
					}
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 11)
		{
			// The mouth_iron grid starts at index 1, like the body and foot grids, so it has no
			// "none" option.
			for (i = 1; i  <  ButSelectItemHK.Length; i++)
			{
				ButSelectItemHK[i] = DrawF.DrawButtonDown(Texequipment_mouth_iron[i], x, y, lMDSelectItemHK[i]);
				if ((int)PubF.gHORHK[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHK == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					Draw_ItemName(bg2, TxtF.Horse_NewHK[gSelectItemHK]);
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
		}
		else if (lSelectItem == 12)
		{
			// Each leg entry draws leg_bg as its clickable base, then adds the TexTempLeg texture
			// for index 1 and up.
			for (i = 0; i  <  ButSelectItemHL.Length; i++)
			{
				ButSelectItemHL[i] = DrawF.DrawButtonDown(Texequipment_leg_bg, x, y, lMDSelectItemHL[i]);
				if (i == 0)
				{
					PubF.DrawNumber("x", x + 4, y + 5, 20, 20, 4, Color.red);
				}
				else
				{
					DrawF.DrawButtonDown(TexTempLeg[i], x, y, lMDSelectItemHL[i]);
				}
				if ((int)PubF.gHORHL[gSelectHorseNo] == i)
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26);
				}
				if (gSelectItemHL == i)
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6);
					Draw_ItemName(bg2, TxtF.Horse_NewHL[gSelectItemHL]);
				}
				x += 80;
				if (x >= bg2.x + 320)
				{
					y += 80;
					x = (int)(bg2.x + 20);
				}
			}
			// The leg tab uses the same layout as the head tab: a separator below one row, then a
			// 260-unit colour grid.
			DrawF.Draw_New_Separate(1, (int)(bg2.x - 8), (int)(bg2.y + 90), 357, false);
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				ButShirtColour[i] = new Rect(0, 0, 0, 0);
			}
			lShirtScrollDispArea = new Rect(bg2.x, bg2.y + 120, 340, 260);
			x = 20;
			y = 0;
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			lShirtScrollPos = GUI.BeginScrollView(lShirtScrollDispArea, lShirtScrollPos, lShirtScrollArea, GUIStyle.none, GUIStyle.none);
			for (i = 1; i  <  ButShirtColour.Length; i++)
			{
				GUI.color = ComHorseF.getJockeyColor(ComHorseF.gShirtColour[i], true);
				DrawF.DrawButtonDown(Texclothes_color, x, y, lMDShirtColour[i], true);
				GUI.color = PubF.gDefaultColor;
				// This grid sets the leg colour: the tick follows gHORHLColor and the highlight
				// follows gSelectLegColour.
				if ((int)PubF.gHORHLColor[gSelectHorseNo] == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexBE_bet_bar_4_tick, x + 36, y + 42, 36, 26, true);
				}
				if (gSelectLegColour == ComHorseF.gShirtColour[i])
				{
					DrawF.DrawSimpleTexture(TexCL_btn_clothes_select_highlight, x - 3, y - 3, TexCL_btn_clothes_select_highlight.width + 6, TexCL_btn_clothes_select_highlight.height + 6, true);
				}
				ButShirtColour[i] = PubF.ARect((int)(bg2.x + x), (int)(bg2.y + 120 + y - lShirtScrollPos.y), Texclothes_color.width, Texclothes_color.height);
				x += 80;
				if (x >= 320)
				{
					x = 20;
					if (i  <  ButShirtColour.Length - 1)
					{
						y += 75;
					}
				}
			}
			y += 75;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			lShirtScrollArea.height = y;
		}
		
		
		
		// This second call replaces the gItemAdd bonuses with those of the pending selection. The
		// baseline stats were read before it for that reason, and after this method the fields
		// hold the pending values.
		PubF.getItemValue(gSelectItemHA, gSelectItemHB, gSelectItemHC, gSelectItemHD, gSelectItemHE, gSelectItemHF, gSelectItemHG, gSelectItemHH, gSelectItemHI, gSelectItemHJ, gSelectItemHK, gSelectItemHL); //取得選擇物品後的能力值
		// The base stats are read again and go through the same AddControl steps, so the before
		// and after values differ only in item bonuses.
		int sPer2 = (int)PubF.gHORSpeedPer[gSelectHorseNo];
		int pw2 = (int)PubF.gHORPower[gSelectHorseNo];
		int 綠2 = (int)PubF.gHORGreen[gSelectHorseNo];
		int 泥2 = (int)PubF.gHORDirt[gSelectHorseNo];
		int 雨2 = (int)PubF.gHORRain[gSelectHorseNo];
		int star2 = (int)PubF.gHORStarting[gSelectHorseNo];
		int 拐2 = (int)PubF.gHORTurnRound[gSelectHorseNo];
		int glu2 = (int)PubF.gHORControl[gSelectHorseNo];
		int heart2 = (int)PubF.gHORHeart[gSelectHorseNo];
		int 斜2 = (int)PubF.gHOROblique[gSelectHorseNo];
		int cw2 = (int)PubF.gHORClockwise[gSelectHorseNo];
		int ccw2 = (int)PubF.gHORCounterClock[gSelectHorseNo];
		sPer2 = AddControl(sPer2, PubF.gItemAddSpeed, 0, (int)PubF.gHORMaxSpeedPer[gSelectHorseNo]);
		pw2 = AddControl(pw2, PubF.gItemAddPower, 0, (int)PubF.gHORMaxPower[gSelectHorseNo]);
		綠2 = AddControl(綠2, PubF.gItemAddGreen, 0, (int)PubF.gHORMaxGreen[gSelectHorseNo]);
		泥2 = AddControl(泥2, PubF.gItemAddDirt, 0, (int)PubF.gHORMaxDirt[gSelectHorseNo]);
		雨2 = AddControl(雨2, PubF.gItemAddRain, 0, (int)PubF.gHORMaxRain[gSelectHorseNo]);
		star2 = AddControl(star2, PubF.gItemAddStarting, 0, (int)PubF.gHORMaxStarting[gSelectHorseNo]);
		拐2 = AddControl(拐2, PubF.gItemAddTurnRound, 0, (int)PubF.gHORMaxTurnRound[gSelectHorseNo]);
		glu2 = AddControl(glu2, PubF.gItemAddControl, 0, (int)PubF.gHORMaxControl[gSelectHorseNo]);
		heart2 = AddControl(heart2, PubF.gItemAddHeart, 0, (int)PubF.gHORMaxHeart[gSelectHorseNo]);
		斜2 = AddControl(斜2, PubF.gItemAddOblique, 0, (int)PubF.gHORMaxOblique[gSelectHorseNo]);
		cw2 = AddControl(cw2, PubF.gItemAddClockwise, 0, (int)PubF.gHORMaxClockwise[gSelectHorseNo]);
		ccw2 = AddControl(ccw2, PubF.gItemAddCounterClock, 0, (int)PubF.gHORMaxCounterClock[gSelectHorseNo]);
		
		x = 815;
		y = 450;
		// i is now the result row number. It moves on only when a row is drawn, so changed stats
		// stack without gaps.
		i = 1;
		// A stat whose value did not change draws nothing. For example, if only power and rain
		// change, they take rows 1 and 2 in that order.
		if (sPer2 != sPer)
		{
			// Each row gets the old value, the new value and the horse's flag for that stat from
			// the matching gHOR Flag array.
			Draw_ChangeItemResult(i, TxtF.Horse_Speed, sPer, sPer2, (int)PubF.gHORSpeedPerFlag[gSelectHorseNo]);
			i++;
		}        
		if (pw2 != pw)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Power, pw, pw2, (int)PubF.gHORPowerFlag[gSelectHorseNo]);
			i++;
		}        
		if (綠2 != 綠)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Green, 綠, 綠2, (int)PubF.gHORGreenFlag[gSelectHorseNo]);
			i++;
		}        
		if (泥2 != 泥)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Dirt, 泥, 泥2, (int)PubF.gHORDirtFlag[gSelectHorseNo]);
			i++;
		}        
		if (雨2 != 雨)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Rain, 雨, 雨2, (int)PubF.gHORRainFlag[gSelectHorseNo]);
			i++;
		}        
		if (star2 != star)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Starting, star, star2, (int)PubF.gHORStartingFlag[gSelectHorseNo]);
			i++;
		}        
		if (拐2 != 拐)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_TurnRound, 拐, 拐2, (int)PubF.gHORTurnRoundFlag[gSelectHorseNo]);
			i++;
		}        
		if (glu2 != glu)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Control, glu, glu2, (int)PubF.gHORControlFlag[gSelectHorseNo]);
			i++;
		}        
		if (heart2 != heart)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Heart, heart, heart2, (int)PubF.gHORHeartFlag[gSelectHorseNo]);
			i++;
		}        
		if (斜2 != 斜)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Oblique, 斜, 斜2, (int)PubF.gHORObliqueFlag[gSelectHorseNo]);
			i++;
		}        
		if (cw2 != cw)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_Clockwise, cw, cw2, (int)PubF.gHORClockwiseFlag[gSelectHorseNo]);
			i++;
		}        
		if (ccw2 != ccw)
		{
			Draw_ChangeItemResult(i, TxtF.Horse_CounterClock, ccw, ccw2, (int)PubF.gHORCounterClockFlag[gSelectHorseNo]);
			i++;
		}  
		
		// These separators frame the band between bg2.y + 385 and bg2.y + 465 above the confirm
		// button.
		DrawF.Draw_New_Separate(1, (int)(bg2.x - 8), (int)(bg2.y + 385), 357, false);
		DrawF.Draw_New_Separate(1, (int)(bg2.x - 8), (int)(bg2.y + 465), 357, false);
		
		// Both prices are cleared on every call, so a price from an earlier selection cannot
		// remain once the change is undone.
		PubF.gItemAddCredits = 0;
		PubF.gItemAddCoin = 0;
		
		// gChangeItem picks which slot is priced, using the same slot numbers as lSelectItem. Rope
		// (2) is always priced with item 1, since the rope is chosen only by colour.
		if (gChangeItem == 1)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHA);
		}
		else if (gChangeItem == 2)
		{
			PubF.getItemPrize(gChangeItem, 1);
		}
		else if (gChangeItem == 3)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHC);
		}
		else if (gChangeItem == 4)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHD);
		}
		else if (gChangeItem == 5)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHE);
		}
		else if (gChangeItem == 6)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHF);
		}
		else if (gChangeItem == 7)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHG);
		}
		else if (gChangeItem == 8)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHH);
		}
		else if (gChangeItem == 9)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHI);
		}
		else if (gChangeItem == 10)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHJ);
		}
		else if (gChangeItem == 11)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHK);
		}
		else if (gChangeItem == 12)
		{
			PubF.getItemPrize(gChangeItem, gSelectItemHL);
		}
		else if (gSelectLineColour != (int)PubF.gHORLineColor[gSelectHorseNo])
		{
			PubF.gItemAddCredits = 20;
		}
		else if (gSelectFaceColour1 != (int)PubF.gHORMarkColor1[gSelectHorseNo])
		{
			PubF.gItemAddCredits = 20;
		}
		else if (gSelectLegColour != (int)PubF.gHORHLColor[gSelectHorseNo])
		{
			PubF.gItemAddCredits = 20;
		}
		
		// Credits take priority. When both prices are above zero, only the credit price is shown
		// and used for the button.
		if (PubF.gItemAddCredits > 0)
		{
			ButNewItem_Confirm = DrawF.Draw_NewButtonDown(11, (int)(bg2.x + 95), (int)(bg2.y + 480), 150, PubF.gItemAddCredits, lMDNewItem_Confirm);
		}
		else if (PubF.gItemAddCoin > 0)
		{
			ButNewItem_Confirm = DrawF.Draw_NewButtonDown(12, (int)(bg2.x + 95), (int)(bg2.y + 480), 150, PubF.gItemAddCoin, lMDNewItem_Confirm);
		}
		else
		{
			// With no price, the button is drawn with style 14 and a zero rect is stored. A
			// zero-size Rect contains no point, so the confirm button cannot be clicked.
			DrawF.Draw_NewButtonDown(14, (int)(bg2.x + 95), (int)(bg2.y + 480), 150, 0, lMDNewItem_Confirm);
			ButNewItem_Confirm = new Rect(0, 0, 0, 0);
		}
	}
	
}
