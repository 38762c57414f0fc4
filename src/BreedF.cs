using UnityEngine;
using System;

public partial class BreedF : MonoBehaviour
{
	public void Draw_BornHorseList()
	{
		int i, k, l;
		DrawF.Draw_Dark_BG();
		Vector4 b = DrawF.Draw_NewBox(1, 10, 60, 1010, 650, true, TxtF.RanchBornHorse, false);

		ButHorseListClose = PubF.ARect((int)b.z, (int)b.w, 46, 46);
		gBreedScrollDispArea = new Rect(b.x+10, b.y+110, 1010, 530);
		// Content height is 60 per entry of gBHO_ID; rows start at index 1, so the area has one
		// spare row's height below the last horse.
		gBreedScrollArea.height = gBHO_ID.length*60;

		PubF.ClearHeaderArr();
		PubF.SetHeaderArr(TxtF.Race_HorseNo,70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon,280);
		if (lBreedPage == 1)
		{
			PubF.SetHeaderArr(TxtF.Horse_Grade,230);
			PubF.SetHeaderArr(TxtF.Horse_BreedType,110);
			PubF.SetHeaderArr(TxtF.Horse_BornFigure,100);
			PubF.SetHeaderArr(TxtF.Horse_Recover,120);
			PubF.SetHeaderArr(TxtF.Horse_Sex,70);
		}
		else if (lBreedPage == 2)
		{
			PubF.SetHeaderArr(TxtF.Horse_ShortDistance,200);
			PubF.SetHeaderArr(TxtF.Race_RunningMethod,110);
			PubF.SetHeaderArr(TxtF.Horse_Speed,80);
			PubF.SetHeaderArr(TxtF.Horse_Power,80);
			PubF.SetHeaderArr(TxtF.Horse_Green,80);
			PubF.SetHeaderArr(TxtF.Horse_Dirt,80);
		}
		else if (lBreedPage == 3)
		{
			PubF.SetHeaderArr(TxtF.Horse_Rain,80);
			PubF.SetHeaderArr(TxtF.Horse_Starting,80);
			PubF.SetHeaderArr(TxtF.Horse_TurnRound,80);
			PubF.SetHeaderArr(TxtF.Horse_Control,80);
			PubF.SetHeaderArr(TxtF.Horse_Heart,80);
			PubF.SetHeaderArr(TxtF.Horse_Oblique,80);
			PubF.SetHeaderArr(TxtF.Horse_Clockwise,80);
			PubF.SetHeaderArr(TxtF.Horse_CounterClock,80);
		}
		else if (lBreedPage == 4)
		{
			PubF.SetHeaderArr(PubF.TexPT_icon_GIint,160,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GI,160,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GII,160,50,34);
			PubF.SetHeaderArr(PubF.TexPT_icon_GIII,160,50,34);
		}

		PubF.Draw_New_Bar_Heading(2,(int)(b.x+10),(int)(b.y+50));
		// Sort codes come in pairs, one for each arrow of a column, such as 2 and 3 for the name
		// column. The header index passed here must match the position of that column's
		// SetHeaderArr call above.
		ButSortName = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[1])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[1]),60,
		                                          gBHO_SortBy==2,gBHO_SortBy==3);

		if (lBreedPage == 1)
		{
			ButSortGrade = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[2])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[2]),60,
			                                           gBHO_SortBy==4,gBHO_SortBy==5);
			ButSortBorn = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[3])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[3]),60,
			                                          gBHO_SortBy==6,gBHO_SortBy==7);
			ButSortSex = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[6])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[6]),60,
			                                         gBHO_SortBy==8,gBHO_SortBy==9);
		}
		else if (lBreedPage == 2)
		{
			ButSortDistance = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[2])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[2]),60,
			                                              gBHO_SortBy==10,gBHO_SortBy==11);
			ButSortRunningMethod = PubF.DrawNewSimpleSortArrow((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[3])),(int)(b.y+50),(int)PubF.ObjVal(PubF.gHeaderWidth[3]),60,
			                                                   gBHO_SortBy==12,gBHO_SortBy==13);
		}

		// The scroll view is drawn under a scale matrix from PubF.ALeft(1) and PubF.ATop(1); the
		// identity scale is restored right after EndScrollView so later boxes use unscaled
		// coordinates.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		gBreedScrollPos = GUI.BeginScrollView(gBreedScrollDispArea,gBreedScrollPos,gBreedScrollArea,false,false);
		int ii;
		// Every button rect is reset first because the drawing loop skips off-screen rows, and a
		// rect left from an earlier frame would still catch clicks for a row that is no longer
		// visible.
		for(ii=1;ii < gBHO_ID.length ;ii++)
		{
			ButBreedLine[ii] = PubF.ARect(0,0,0,0);
			ButBreed[ii] = PubF.ARect(0,0,0,0);
		}
		for(i=1;i < gBHO_ID.length ;i++)
		{
			// Row i occupies y from 60*(i-1) to 60*i inside the scroll view, so rows wholly above
			// or below the visible area are skipped. Example: with the scroll at 600 and a 530
			// high view, rows 10 through 20 are drawn.
			if (gBreedScrollPos.y > i*60) continue;
			if (gBreedScrollPos.y+gBreedScrollDispArea.height < (i-1)*60) continue;
			// Row i is the i-th position in the current sort order; k is the index into the gBHO_
			// arrays for the horse shown there, so every per-horse value below must be read with
			// k, not i.
			k = Convert.ToInt32(gBHO_SortNo[i]);
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,(string)gBHO_Name[k],1,Color.white,3);
			if (lBreedPage == 1)
			{
				// Born values 1 and 2 show the stored breeding figure in white; any other value
				// shows, in yellow, the figure this horse would add, worked out from its race wins
				// and special lists.
				if (Convert.ToInt32(gBHO_Born[k]) == 1)
				{
					PubF.SetDetailArr(3,TxtF.Horse_Born_1,1,Color.white,4);
					PubF.SetDetailArr(4,PubF.CStr(gBHO_BornFlag[k])+"%",3,Color.white,4);
				}
				else if (Convert.ToInt32(gBHO_Born[k]) == 2)
				{
					PubF.SetDetailArr(3,TxtF.Horse_Born_2,1,Color.white,4);
					PubF.SetDetailArr(4,PubF.CStr(gBHO_BornFlag[k])+"%",3,Color.white,4);
				}
				else
				{
					PubF.SetDetailArr(3,TxtF.Horse_Born_0,1,Color.white,4);
					PubF.SetDetailArr(4,"+"+PubF.CStr(getAddBornFlag(Convert.ToInt32(gBHO_INT[k]),
					                                                 Convert.ToInt32(gBHO_G1[k]),
					                                                 (string)gBHO_SpecialList[k],
					                                                 (string)gBHO_SpecialList2[k],
					                                                 (string)gBHO_SpecialList3[k],
					                                                 (string)gBHO_SpecialList4[k]))+"%",3,Color.yellow,4);
				}

				PubF.SetDetailArr(5, PubF.CStr(gBHO_Recover[k]),3,Color.white,4);
				PubF.SetDetailArr(6,(Texture)PubF.getSpecialHorseTex((string)gBHO_Sex[k],Convert.ToInt32(gBHO_HR[k])));
			}
			else if (lBreedPage == 2)
			{
				PubF.SetDetailArr(4, PubF.getAbilityTex(Convert.ToInt32(gBHO_SpeedPer[k]),1),60,40);
				PubF.SetDetailArr(5, PubF.getAbilityTex(Convert.ToInt32(gBHO_Power[k]),1),60,40);
				PubF.SetDetailArr(6, PubF.getAbilityTex(Convert.ToInt32(gBHO_Green[k]),1),60,40);
				PubF.SetDetailArr(7, PubF.getAbilityTex(Convert.ToInt32(gBHO_Dirt[k]),1),60,40);
			}
			else if (lBreedPage == 3)
			{
				PubF.SetDetailArr(2, PubF.getAbilityTex(Convert.ToInt32(gBHO_Rain[k]),1),60,40);
				PubF.SetDetailArr(3, PubF.getAbilityTex(Convert.ToInt32(gBHO_Starting[k]),1),60,40);
				PubF.SetDetailArr(4, PubF.getAbilityTex(Convert.ToInt32(gBHO_TurnRound[k]),1),60,40);
				PubF.SetDetailArr(5, PubF.getAbilityTex(Convert.ToInt32(gBHO_Control[k]),1),60,40);
				PubF.SetDetailArr(6, PubF.getAbilityTex(Convert.ToInt32(gBHO_Heart[k]),1),60,40);
				PubF.SetDetailArr(7, PubF.getAbilityTex(Convert.ToInt32(gBHO_Oblique[k]),1),60,40);
				PubF.SetDetailArr(8, PubF.getAbilityTex(Convert.ToInt32(gBHO_Clockwise[k]),1),60,40);
				PubF.SetDetailArr(9, PubF.getAbilityTex(Convert.ToInt32(gBHO_CounterClock[k]),1),60,40);
			}
			else if (lBreedPage == 4)
			{
				PubF.SetDetailArr(2, PubF.CStr(gBHO_INT[k]),3,Color.yellow,4);
				PubF.SetDetailArr(3, PubF.CStr(gBHO_G1[k]),3,Color.yellow,4);
				PubF.SetDetailArr(4, PubF.CStr(gBHO_G2[k]),3,Color.white,4);
				PubF.SetDetailArr(5, PubF.CStr(gBHO_G3[k]),3,Color.white,4);
			}
			l = PubF.Draw_New_Bar_Detail(2,i,false,0,60*(i-1));

			// The blood relationship button is only drawn for Born 1 or 2. Its hit rect takes its
			// size from the first button texture whatever the Born value.
			if (Convert.ToInt32(gBHO_Born[k]) == 1 || Convert.ToInt32(gBHO_Born[k]) == 2)
			{
				if (Convert.ToInt32(gBHO_Born[k]) == 1)
					DrawF.DrawButtonDown(TexBN_btn_blood_relationship,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+PubF.ObjVal(PubF.gHeaderWidth[1])-42),10+60*(i-1),(bool)gMDBreed[i],true);

				else if (Convert.ToInt32(gBHO_Born[k]) == 2)
					DrawF.DrawButtonDown(TexBN_btn_blood_relationship_2,(int)(PubF.ObjVal(PubF.gHeaderLeft[1])+PubF.ObjVal(PubF.gHeaderWidth[1])-42),10+60*(i-1),(bool)gMDBreed[i],true);
				// This rect is in screen coordinates, outside the scroll view: the panel offset is
				// added and the scroll offset subtracted, so it lines up with the button drawn
				// inside the view at 10+60*(i-1).
				ButBreed[i] = PubF.ARect((int)(b.x+10+PubF.ObjVal(PubF.gHeaderLeft[1])+PubF.ObjVal(PubF.gHeaderWidth[1])-42),(int)(b.y+120+60*(i-1)-gBreedScrollPos.y),TexBN_btn_blood_relationship.width,TexBN_btn_blood_relationship.height);

			}
			if (lBreedPage == 1)
				PubF.DrawHorseStar(Convert.ToInt32(gBHO_Born[k]),Convert.ToInt32(gBHO_Grade[k]),Convert.ToInt32(gBHO_GradePer[k]),(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+20),60*(i-1),true);
			else if (lBreedPage == 2)
			{
				PubF.DrawNumber(PubF.CStr(gBHO_MinDistance[k])+"-"+
				                PubF.CStr(gBHO_MaxDistance[k])+"  ",
				                (int)PubF.ObjVal(PubF.gHeaderLeft[2]),
				                RecordF.gColHeight*(i-1),
				                (int)PubF.ObjVal(PubF.gHeaderWidth[2]),
				                60,
				                4,Color.white,true);
				DrawF.DrawTextScroll(TxtF.Horse_Meter,(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+145),60*(i-1)-1,
				                     101,60,0,22,Color.white,PubF.gDefaultColor,3,false);

				DrawF.DrawSimpleTexture(TexMA_style_sign_bg,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+5),60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "1")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+5),17+60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "2")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+31),17+60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "3")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+57),17+60*(i-1),true);
				if (PubF.inStr((string)gBHO_BRunningMethod[k], "4")>0)
					DrawF.DrawSimpleTexture(TexMA_style_arrow1,(int)(PubF.ObjVal(PubF.gHeaderLeft[3])+82),17+60*(i-1),true);
			}

			// Screen-space hit rect for the whole row, built the same way as the breed button
			// rect, with the width l returned by the bar drawing call.
			ButBreedLine[i] = PubF.ARect((int)(b.x+10),(int)(b.y+120+RecordF.gColHeight*(i-1)-gBreedScrollPos.y),l,60);
			if (gBHO_Select==i)
				DrawF.Draw_HighLight(0,60*(gBHO_Select-1),l,60,true);

		} // for
		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		Vector4 c = DrawF.Draw_NewBox(2, 1025, 100,132, 450, false, "", false);
		ButPage = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail,(int)(c.x+10),(int)(c.y+20),lMDPage);
		// Shows the current page against the fixed count of 4 pages.
		PubF.DrawNumber(PubF.CStr(lBreedPage)+"/4",(int)(c.x+10),(int)(c.y+35),PubF.TexPT_btn_Detail.width,PubF.TexPT_btn_Detail.height,4,Color.white);

		if (gBHO_ID.length > 1)
		{
			// Index 0 of the gBHO_ arrays is never a row, so the button is only offered when there
			// is at least one horse and the selected horse's Born value is not zero.
			if (!gRecoverMode && gBornMode == 0 && Convert.ToInt32(gBHO_Born[Convert.ToInt32(gBHO_SortNo[gBHO_Select])]) != 0)
			{
				ButHorseRecover = DrawF.DrawButtonDown(TexBN_memu_table_btn_8,(int)(c.x+10),(int)(c.y+120),lMDHorseRecover);
			}
			else
			{
				DrawF.DrawSimpleTexture(TexBN_memu_table_btn_8,(int)(c.x+10),(int)(c.y+120));
				ButHorseRecover = new Rect(0,0,0,0);
			}
			if (!gRecoverMode && gBornMode == 0)
				ButHorseToDelete = DrawF.DrawButtonDown(TexMA_memu_table_btn_2,(int)(c.x+10),(int)(c.y+220),lMDHorseToDelete);
			else
				ButHorseToDelete = new Rect(0,0,0,0);
		}
		else
		{
			ButHorseRecover = new Rect(0,0,0,0);
			ButHorseToDelete = new Rect(0,0,0,0);

		}
	}

	/// <summary>
	/// Lists horses that can be picked to raise the breeding figure of the horse named
	/// gRecoverToBHO_Name, and offers a coin button for the same purpose.
	/// </summary>
	public void Draw_HorseRecover()
	{
		int i, k, l;

		DrawF.Draw_Dark_BG();
		Vector4 b = DrawF.Draw_NewBox(1, 136, 50,1010, 580, true, TxtF.RanchSelectRecoverHorse,false);

		ButRecoverNo = PubF.ARect((int)b.z, (int)b.w, 46, 46);
		lRecoverScrollDispArea = new Rect(b.x+10,b.y+110,1010,460);
		lRecoverScrollArea.height = lRecover_ID.length*60;

		PubF.ClearHeaderArr();

		PubF.SetHeaderArr(TxtF.Race_HorseNo,70);
		PubF.SetHeaderArr(PubF.TexPT_Horse_icon,280);
		PubF.SetHeaderArr(TxtF.Horse_Grade,230);
		PubF.SetHeaderArr(TxtF.Horse_BornFigure,100);
		PubF.SetHeaderArr(PubF.TexPT_icon_GIint,155,50,34);
		PubF.SetHeaderArr(PubF.TexPT_icon_GI,155,50,34);

		PubF.Draw_New_Bar_Heading(1,(int)(b.x+10),(int)(b.y+50));

		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		lRecoverScrollPos = GUI.BeginScrollView(lRecoverScrollDispArea,lRecoverScrollPos,lRecoverScrollArea,false,false);
		int ii;
		// Rects are cleared for the same reason as in the list above, so rows skipped while
		// scrolled out of view cannot be clicked.
		for(ii=1;ii < lRecover_ID.length ;ii++)
		{
			ButRecover[ii] = PubF.ARect(0,0,0,0);
		}
		for(i=1;i < lRecover_ID.length ;i++)
		{
			if (lRecoverScrollPos.y > i*60) continue;
			if (lRecoverScrollPos.y+lRecoverScrollDispArea.height < (i-1)*60) continue;
			// As in the breeding list, i is the display position and k the data index, so
			// selection is looked up through k as well.
			k = Convert.ToInt32(lRecover_SortNo[i]);
			PubF.SetDetailArr(0,PubF.CStr(i),3,Color.white,4);
			PubF.SetDetailArr(1,(string)lRecover_Name[k],1,Color.white,3);
			PubF.SetDetailArr(3,"+"+PubF.CStr(getAddBornFlag(Convert.ToInt32(lRecover_INT[k]),
			                                                 Convert.ToInt32(lRecover_G1[k]),
			                                                 (string)lRecover_SpecialList[k],
			                                                 (string)lRecover_SpecialList2[k],
			                                                 (string)lRecover_SpecialList3[k],
			                                                 (string)lRecover_SpecialList4[k]))+"%",3,Color.yellow,4);

			PubF.SetDetailArr(4, PubF.CStr(lRecover_INT[k]),3,Color.yellow,4);
			PubF.SetDetailArr(5, PubF.CStr(lRecover_G1[k]),3,Color.yellow,4);
			l = PubF.Draw_New_Bar_Detail(1,i,false,0,60*(i-1));

			PubF.DrawHorseStar(Convert.ToInt32(lRecover_Born[k]),Convert.ToInt32(lRecover_Grade[k]),Convert.ToInt32(lRecover_GradePer[k]),(int)(PubF.ObjVal(PubF.gHeaderLeft[2])+20),60*(i-1),true);
			ButRecover[i] = PubF.ARect((int)(b.x+10),(int)(b.y+120+RecordF.gColHeight*(i-1)-lRecoverScrollPos.y),l,60);
			// Highlighting follows each horse's own selected flag, so more than one row can be
			// highlighted at once.
			if (object.Equals(lRecover_Select[k], true))
				DrawF.Draw_HighLight(0,60*(i-1),l,60,true);

		} // for


		GUI.EndScrollView();
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));

		Vector4 c = DrawF.Draw_NewBox(2, 136,632, 1010, 70, false, "", false);

		// The confirm button is only given a real rect once lRecover_TempCoin is not zero;
		// otherwise an empty rect leaves nothing to click.
		if (lRecover_TempCoin == 0)
		{
			DrawF.DrawText(gRecoverToBHO_Name+" ("+TxtF.Horse_BornFigure+" "+
			               PubF.CStr(lRecover_TempBornFlag)+"%)",(int)(c.x+20),(int)c.y,380,70,new Vector3(0.9f,0.9f,0),Color.white,PubF.gDefaultColor,3);
			ButRecoverYes = new Rect(0,0,0,0);

		}
		else
		{
			DrawF.DrawText(gRecoverToBHO_Name+" ("+TxtF.Horse_BornFigure+" "+
			               PubF.CStr(lRecover_TempBornFlag)+"%)",(int)(c.x+20),(int)c.y,380,70,new Vector3(0.9f,0.9f,0),Color.yellow,PubF.gDefaultColor,3);
			ButRecoverYes = DrawF.DrawButtonDown(PubF.TexPT_btn_yes ,(int)(c.x+400),(int)(c.y+10) , lMDRecoverYes);
		}
		DrawF.Draw_New_Separate(2,(int)(c.x+490),(int)(c.y-7),65,false);
		DrawF.Draw_New_Separate(2,(int)(c.x+493),(int)(c.y-7),65,false);

		DrawF.DrawText(TxtF.Horse_CoinToRecover,(int)(c.x+520),(int)c.y,400,70,new Vector3(0.9f,0.9f,0),Color.white,PubF.gDefaultColor,3);
		// The value passed here is 100 minus the current breeding figure of the target horse.
		// Example: a figure of 70 passes 30.
		ButCoinToRecover = DrawF.Draw_NewButtonDown(12,(int)(c.x+850),(int)(c.y+8),140,100-gRecoverToBHO_BornFlag,lMDCoinToRecover,false,false);

	}

}
