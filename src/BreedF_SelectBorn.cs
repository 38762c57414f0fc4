/*
 * Draws the breeding-partner picker and builds the data behind it. PrepareSelectBornList copies
 * the farm's horses of one breeding type from the gBHO_ columns into parallel lSelectBorn_ arrays,
 * with a placeholder in slot 0, and resets the selection and scroll. Draw_SelectBorn reads those
 * arrays to lay out one of four column pages in a scroll view, and stores each visible row's hit
 * rectangle in ButSelectBorn. SelectBornFMID maps a chosen row back to its gBHO_ slot and records
 * it as sire or dam according to gBornMode. PrepareSelectBornList has to run before the other two,
 * because they index the arrays it fills.
 */
using UnityEngine;

public partial class BreedF : MonoBehaviour {

	//**若
	public virtual void Draw_SelectBorn() {	//開父聞喘
		int i = 0;
		int BornIndex = 0;
		int vUseW = 0;
		string vTitle = string.Empty;
		int vHeadingNo = 1;
		//**

		//伏秘
		if (BreedF.gBornMode == 1) {
			// Both branches use heading style 3, so only the title differs between the sire mode
			// (gBornMode 1) and the other mode.
			vTitle = TxtF.RanchSelectMHorse;
			vHeadingNo = 3;
		} else {
			vTitle = TxtF.RanchSelectFHorse;
			vHeadingNo = 3;
		}
		DrawF.Draw_Dark_BG();
		Vector4 MenuBox  = DrawF.Draw_NewBox(1, 10, 60, 960+50, 650, true, vTitle, false);
		// The button sits at the z and w values returned by Draw_NewBox and is 46 by 46.
		ButSelectBornNo =  PubF.ARect((int)MenuBox.z, (int)MenuBox.w,46,46);
		lSelectBornScrollDispArea = new Rect(MenuBox.x+10,MenuBox.y+110,960+50,530);
		// The content height also counts placeholder slot 0, so n candidates give (n+1)*60 pixels.
		// Row i is drawn at 60*(i-1), which leaves one spare row of space at the bottom.
		lSelectBornScrollArea.height = lSelectBorn_ID.length * 60;
		// The detail column indexes used in the row loop follow the order of the SetHeaderArr
		// calls below: 0 is the number, 1 is the horse, and each page's own columns start at 2.
		PubF.ClearHeaderArr();
		//**

		//秘
		PubF.SetHeaderArr(TxtF.Race_HorseNo,70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon,280);
		//**

		//秘_1
		if (lBreedPage == 1) {
			//**頭
			PubF.SetHeaderArr(TxtF.Horse_Grade,230);
			PubF.SetHeaderArr(TxtF.Horse_BreedType,110);	//ノソ走欺
			PubF.SetHeaderArr(TxtF.Horse_BornFigure,100);	//ノソ伍
			PubF.SetHeaderArr(TxtF.Horse_Recover,120);	//狛秀失
			PubF.SetHeaderArr(TxtF.Horse_Sex,70);
			//**
		//秘_2
		} else if (lBreedPage == 2) {
			//**頭
			PubF.SetHeaderArr(TxtF.Horse_ShortDistance,200);	//轤
			PubF.SetHeaderArr(TxtF.Race_RunningMethod,110);
			PubF.SetHeaderArr(TxtF.Horse_Speed,80);
			PubF.SetHeaderArr(TxtF.Horse_Power,80);	//泣
			PubF.SetHeaderArr(TxtF.Horse_Green,80);
			PubF.SetHeaderArr(TxtF.Horse_Dirt,80);
			//**
		//秘_3
		} else if (lBreedPage == 3) {
			//**頭
			PubF.SetHeaderArr(TxtF.Horse_Rain,80);
			PubF.SetHeaderArr(TxtF.Horse_Starting,80);	//泣程
			PubF.SetHeaderArr(TxtF.Horse_TurnRound,80);	//絞井狗
			PubF.SetHeaderArr(TxtF.Horse_Control,80);	//醍
			PubF.SetHeaderArr(TxtF.Horse_Heart,80);	//社讐
			PubF.SetHeaderArr(TxtF.Horse_Oblique,80);	//滴けけ
			PubF.SetHeaderArr(TxtF.Horse_Clockwise,80);	//時送燕
			PubF.SetHeaderArr(TxtF.Horse_CounterClock,80);	//晩送燕
			//**
		//秘_4
		} else if (lBreedPage == 4) {
			//**頭
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint,160,50,34);	//ICON
			PubF.SetHeaderArr(PubF.TexPT_icon_GI,160,50,34);	//G1
			PubF.SetHeaderArr(PubF.TexPT_icon_GII,160,50,34);	//G2
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII,160,50,34);	//G3
			//**
		}
		PubF.Draw_New_Bar_Heading(vHeadingNo,(int)(MenuBox.x+10),(int)(MenuBox.y+50));
		// Drawing inside the scroll view is scaled by the factors PubF.ALeft and PubF.ATop give
		// for one unit. This matrix is reset to identity right after EndScrollView.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1),PubF.ATop(1),1));

		/////////////娥若
		lSelectBornScrollPos = GUI.BeginScrollView(lSelectBornScrollDispArea,lSelectBornScrollPos,lSelectBornScrollArea,false,false);
		//**ャ

		//*娥
		for (i = 1; i < lSelectBorn_ID.length; i++) {
			// Every row's hit rectangle is zeroed first, so rows scrolled out of view cannot be
			// clicked. Only rows drawn in the next loop get a real rectangle.
			ButSelectBorn[i] = PubF.ARect(0,0,0,0);	//泣
		}
		for (i = 1; i < lSelectBorn_ID.length; i++) {
			// A row is skipped when its bottom (i*60) lies above the view top or its top
			// ((i-1)*60) lies below the view bottom. With scroll y 130 and height 530, row 2
			// (bottom 120) is skipped, row 3 is drawn, row 12 (top 660) is still drawn, and row 13
			// (top 720) is skipped.
			if (!((lSelectBornScrollPos.y > i*60) || (lSelectBornScrollPos.y + lSelectBornScrollDispArea.height < (i-1)*60))) {
				vUseW = 0;	//幅塰
				// lSelectBorn_SortNo maps a row to a data index. As PrepareSelectBornList fills
				// it, that map is the identity, so BornIndex equals i.
				BornIndex = System.Convert.ToInt32(lSelectBorn_SortNo[i]);	//ノソ
				PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);	//**縮癖Λ縮斤匯※例曝議聞脹
				PubF.SetDetailArr(1,(string)lSelectBorn_Name[BornIndex],1,Color.white,3);	//**縮癖Λ縮斤匯※泣傍
				//*秘_1
				if (lBreedPage == 1) {
					// Breeding types 1 and 2 show the stored BornFlag as a percentage. Any other
					// type shows, in yellow, a "+" bonus that getAddBornFlag computes from INT, G1
					// and the four special lists.
					if (System.Convert.ToInt32(lSelectBorn_Born[BornIndex]) == 1) {	//ノソ
						PubF.SetDetailArr(3,TxtF.Horse_Born_1,1,Color.white,4);	//**縮癖Λ縮斤匯※例喘
						PubF.SetDetailArr(4,PubF.CStr(lSelectBorn_BornFlag[BornIndex])+"%",3,Color.white,4);	//**縮ノソ伍
					} else if (System.Convert.ToInt32(lSelectBorn_Born[BornIndex]) == 2) {	//ノソ
						PubF.SetDetailArr(3,TxtF.Horse_Born_2,1,Color.white,4);	//**縮癖Λ縮斤匯※例喘
						PubF.SetDetailArr(4,PubF.CStr(lSelectBorn_BornFlag[BornIndex])+"%",3,Color.white,4);	//**縮ノソ伍
					} else {	//ノソ
						PubF.SetDetailArr(3,TxtF.Horse_Born_0,1,Color.white,4);	//**縮癖Λ縮斤匯※例喘
						PubF.SetDetailArr(4,"+"+PubF.CStr(this.getAddBornFlag(System.Convert.ToInt32(lSelectBorn_INT[BornIndex]),System.Convert.ToInt32(lSelectBorn_G1[BornIndex]),(string)lSelectBorn_SpecialList[BornIndex],(string)lSelectBorn_SpecialList2[BornIndex],(string)lSelectBorn_SpecialList3[BornIndex],(string)lSelectBorn_SpecialList4[BornIndex]))+"%",3,Color.yellow,4);	//**縮┿灰若斤匯
					}
					PubF.SetDetailArr(5,PubF.CStr(lSelectBorn_Recover[BornIndex]),3,Color.white,4);	//**縮癖Λ縮斤匯※狛秀失
					PubF.SetDetailArr(6,PubF.getSpecialHorseTex((string)lSelectBorn_Sex[BornIndex],System.Convert.ToInt32(lSelectBorn_HR[BornIndex])));	//**縮癖Λ縮斤匯※
				//*秘_2
				} else if (lBreedPage == 2) {
					PubF.SetDetailArr(4,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_SpeedPer[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※匍
					PubF.SetDetailArr(5,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Power[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※泣亥
					PubF.SetDetailArr(6,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Green[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※亥
					PubF.SetDetailArr(7,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Dirt[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※亥
				//*秘_3
				} else if (lBreedPage == 3) {
					PubF.SetDetailArr(2,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Rain[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※
					PubF.SetDetailArr(3,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Starting[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※泣程
					PubF.SetDetailArr(4,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_TurnRound[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※絞井狗
					PubF.SetDetailArr(5,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Control[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※醍
					PubF.SetDetailArr(6,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Heart[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※社讐
					PubF.SetDetailArr(7,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Oblique[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※滴けけ
					PubF.SetDetailArr(8,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_Clockwise[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※貼瀛議晩鎮
					PubF.SetDetailArr(9,PubF.getAbilityTex(System.Convert.ToInt32(lSelectBorn_CounterClock[BornIndex]),1),60,40);	//**縮癖Λ縮斤匯※貼瀛議晩鎮
				//*秘_4
				} else if (lBreedPage == 4) {
					PubF.SetDetailArr(2,PubF.CStr(lSelectBorn_INT[BornIndex]),3,Color.yellow,4);	//**縮癖Λ縮斤匯※頭恬業襯云
					PubF.SetDetailArr(3,PubF.CStr(lSelectBorn_G1[BornIndex]),3,Color.yellow,4);	//**縮癖Λ縮斤匯※萩暦襯云
					PubF.SetDetailArr(4,PubF.CStr(lSelectBorn_G2[BornIndex]),3,Color.white,4);	//**縮癖Λ縮斤匯※偲屐襯云
					PubF.SetDetailArr(5,PubF.CStr(lSelectBorn_G3[BornIndex]),3,Color.white,4);	//**縮癖Λ縮斤匯※康業襯云
				}
				// Draw_New_Bar_Detail lays out the cells set above and returns the row width. That
				// width is reused for the hit rectangle and the highlight.
				vUseW = PubF.Draw_New_Bar_Detail(vHeadingNo,i,false,0,60*(i-1));
				//*□斤匯
				//*秘_1
				if (lBreedPage == 1) {
					// Grade stars fill column 2, which page 1 leaves out of SetDetailArr, and
					// start 20 pixels in from its left edge.
					PubF.DrawHorseStar(System.Convert.ToInt32(lSelectBorn_Born[BornIndex]),System.Convert.ToInt32(lSelectBorn_Grade[BornIndex]),System.Convert.ToInt32(lSelectBorn_GradePer[BornIndex]),((int)PubF.ObjVal(PubF.gHeaderLeft[2])+20),(60*(i-1)), true);	//隼誼云繁円云繁
				//*秘_2
				} else if (lBreedPage == 2) {
					// The distance reads as "min-max" in column 2, and the meter label follows 145
					// pixels to the right.
					PubF.DrawNumber(PubF.CStr(lSelectBorn_MinDistance[BornIndex])+"-"+PubF.CStr(lSelectBorn_MaxDistance[BornIndex])+"  ",(int)PubF.ObjVal(PubF.gHeaderLeft[2]),(RecordF.gColHeight*(i-1)),(int)PubF.ObjVal(PubF.gHeaderWidth[2]),60,4,Color.white,true);	//騰惚轤璽
					DrawF.DrawTextScroll(TxtF.Horse_Meter,(int)PubF.ObjVal(PubF.gHeaderLeft[2])+145,60*(i-1)-1, 101,60,0,22,Color.white,PubF.gDefaultColor,3,false);
					DrawF.DrawSimpleTexture(TexMA_style_sign_bg,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+5),(60*(i-1)),true);
					// Each digit 1 to 4 found in the running-method string lights one arrow at
					// offsets 5, 31, 57 or 82 on the style background. For example, "13" lights
					// the first and third arrows.
					if (PubF.inStr((string)lSelectBorn_BRunningMethod[BornIndex],"1") > 0) DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+5),(17+60*(i-1)),true);
					if (PubF.inStr((string)lSelectBorn_BRunningMethod[BornIndex],"2") > 0) DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+31),(17+60*(i-1)),true);
					if (PubF.inStr((string)lSelectBorn_BRunningMethod[BornIndex],"3") > 0) DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+57),(17+60*(i-1)),true);
					if (PubF.inStr((string)lSelectBorn_BRunningMethod[BornIndex],"4") > 0) DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+82),(17+60*(i-1)),true);
				}
				// This rectangle is for hit testing outside the scroll view, so it subtracts the
				// scroll offset. With scroll y 130, row 3 lands at MenuBox.y+120+2*gColHeight-130.
				ButSelectBorn[i] = PubF.ARect((int)(MenuBox.x+10),(int)(MenuBox.y+120+RecordF.gColHeight*(i-1)-lSelectBornScrollPos.y),vUseW,60);
				// The highlight is drawn in scroll-content coordinates, at the same 60*(row-1)
				// offset as the row itself.
				if (lSelectBornSelectNo == i) DrawF.Draw_HighLight(0,60*(lSelectBornSelectNo-1),vUseW,60,true);	//泌秤
			}
		}
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1,  1, 1));
		//*つ
		Vector4 RightMenuBox  = DrawF.Draw_NewBox(2, 1025, 100, 132, 450, false,"", false);	//脅賜狛秘
		ButPage = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail,(int)(RightMenuBox.x+10),(int)(RightMenuBox.y+20),lMDPage);
		// The current page is shown over the detail button as "page/4", and pages run from 1 to 4.
		PubF.DrawNumber(PubF.CStr(lBreedPage)+"/4",(int)(RightMenuBox.x+10),(int)(RightMenuBox.y+35),PubF.TexPT_btn_Detail.width,PubF.TexPT_btn_Detail.height,4,Color.white);	//**聞脹
		//**
	}

	/// <summary>
	/// Builds the sire (lBorn 2) or dam (lBorn 1) candidates from the farm's horses of that breeding
	/// type, in the list's current order. Slot 0 is a placeholder and the rows are already in
	/// display order, so lSelectBorn_SortNo maps each row to itself.
	/// </summary>
	public virtual void PrepareSelectBornList(int lBorn) {
		// Slot 0 is added first so that candidate rows start at 1, matching the loops in
		// Draw_SelectBorn.
		System.Collections.Generic.List<int> lSlot = new System.Collections.Generic.List<int>();
		lSlot.Add(0);
		// The loop walks the farm list in its sort order and keeps only slots whose breeding type
		// equals lBorn. For example, with gBHO_SortNo 3,1,2 and types 1,2,1 for slots 1 to 3,
		// lBorn 1 gives lSlot [0,3,1].
		for (int i = 1; i < gBHO_ID.length; i++) {
			int k = System.Convert.ToInt32(gBHO_SortNo[i]);
			if (System.Convert.ToInt32(gBHO_Born[k]) == lBorn) lSlot.Add(k);
		}
		// Pick builds one array per column, holding the source value at each kept slot in lSlot
		// order. The same lSlot keeps all lSelectBorn_ arrays aligned row by row.
		System.Func<UnityScript.Lang.Array, object[]> Pick = (UnityScript.Lang.Array lArr) => lSlot.ConvertAll(k => lArr[k]).ToArray();
		lSelectBorn_ID = Pick(gBHO_ID);
		// Each entry is the position of its slot in lSlot. With distinct slots this is 0,1,2,… so
		// every row maps to itself.
		lSelectBorn_SortNo = lSlot.ConvertAll(k => (object)lSlot.IndexOf(k)).ToArray();
		lSelectBorn_Name = Pick(gBHO_Name);
		lSelectBorn_Born = Pick(gBHO_Born);
		lSelectBorn_BornFlag = Pick(gBHO_BornFlag);
		lSelectBorn_Recover = Pick(gBHO_Recover);
		lSelectBorn_Sex = Pick(gBHO_Sex);
		lSelectBorn_HR = Pick(gBHO_HR);
		lSelectBorn_SpeedPer = Pick(gBHO_SpeedPer);
		lSelectBorn_Power = Pick(gBHO_Power);
		lSelectBorn_Green = Pick(gBHO_Green);
		lSelectBorn_Dirt = Pick(gBHO_Dirt);
		lSelectBorn_Rain = Pick(gBHO_Rain);
		lSelectBorn_Starting = Pick(gBHO_Starting);
		lSelectBorn_TurnRound = Pick(gBHO_TurnRound);
		lSelectBorn_Control = Pick(gBHO_Control);
		lSelectBorn_Heart = Pick(gBHO_Heart);
		lSelectBorn_Oblique = Pick(gBHO_Oblique);
		lSelectBorn_Clockwise = Pick(gBHO_Clockwise);
		lSelectBorn_CounterClock = Pick(gBHO_CounterClock);
		lSelectBorn_INT = Pick(gBHO_INT);
		lSelectBorn_G1 = Pick(gBHO_G1);
		lSelectBorn_G2 = Pick(gBHO_G2);
		lSelectBorn_G3 = Pick(gBHO_G3);
		lSelectBorn_Grade = Pick(gBHO_Grade);
		lSelectBorn_GradePer = Pick(gBHO_GradePer);
		lSelectBorn_MinDistance = Pick(gBHO_MinDistance);
		lSelectBorn_MaxDistance = Pick(gBHO_MaxDistance);
		lSelectBorn_BRunningMethod = Pick(gBHO_BRunningMethod);
		lSelectBorn_SpecialList = Pick(gBHO_SpecialList);
		lSelectBorn_SpecialList2 = Pick(gBHO_SpecialList2);
		lSelectBorn_SpecialList3 = Pick(gBHO_SpecialList3);
		lSelectBorn_SpecialList4 = Pick(gBHO_SpecialList4);
		// Built from ButBreedLine through the same slots, so the array has one rectangle entry per
		// candidate row plus slot 0.
		ButSelectBorn = new UnityScript.Lang.Array(Pick(ButBreedLine));
		// The selection and scroll are cleared because row numbers from any earlier list no longer
		// apply.
		lSelectBornSelectNo = 0;
		lSelectBornScrollPos = Vector2.zero;
	}

	/// <summary>
	/// Finds the data slot of the candidate on row lRow by its ID and keeps it as the sire (gBornMode
	/// 1) or the dam (gBornMode 2).
	/// </summary>
	public virtual void SelectBornFMID(int lRow) {
		// The row's ID is looked up because candidate rows and gBHO_ slots are numbered
		// differently. The InArray result is then used as the gBHO_ slot.
		int lSlot = PubF.InArray(gBHO_ID, lSelectBorn_ID[System.Convert.ToInt32(lSelectBorn_SortNo[lRow])]);
		// A result of zero or below changes neither parent, which also ignores a match on
		// placeholder slot 0.
		if (lSlot > 0) {
			if (gBornMode == 1) gBorn_Father_ArrNo = lSlot;
			else gBorn_Mother_ArrNo = lSlot;
		}
	}
}
