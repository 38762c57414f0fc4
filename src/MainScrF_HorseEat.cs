/*
 * Draws the horse-feeding training panel with Unity immediate-mode calls and saves each clickable
 * area into fields of the MainScrF class. Draw_HorseEat first calls getEatChange, then draws the
 * food rows in one of two forms chosen by lEatButtonOn. The enabled form keeps the button rects
 * that DrawF returns. The disabled form draws gray copies and stores zero rects. The confirm,
 * hints and hospital buttons below the rows are handled the same way, so their rect fields are
 * rewritten on every call.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class MainScrF : MonoBehaviour
{
  // 特訓-吃好吃的
	public virtual void  Draw_HorseEat (){


		// NBoxData holds the panel origin in x and y, and every row below sits at a fixed offset
		// from it. For example, the first row is at (x+20, y+20), the separators are at y+78,
		// y+228 and y+443, and the bottom buttons are at y+500.
		Vector4 NBoxData = DrawF.Draw_NewBox(NewBoxType.FullType,128,70,340,568,false,"",false);//框大-框中小
		
		//好吃的
		getEatChange();//值改變
		
		// This branch depends only on lEatButtonOn.
		if(lEatButtonOn)
		{
			// Row 6 has three forms. When the selected horse's gHORSpecialTrain1 entry converts to
			// 6, it is the food-6 button with icon and label. Otherwise it shows the special-point
			// counter, and that counter gets a rect only from 100 points up.
			if(PubF.ObjVal(PubF.gHORSpecialTrain1[gSelectHorseNo])==6)
			{//上場邀請特訓
        // The last argument marks the row as chosen when gTrainingNew_Eat equals 6.
        ButNewEat[6] = DrawF.Draw_NewButtonDown(9,(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,lMDNewEat[6],false,gTrainingNew_Eat==6);
				DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[6],(int)(NBoxData.x+17),(int)(NBoxData.y+15),62,62,lMDNewEat[6]);
				DrawF.DrawText(TxtF.TrainingNew_Eat[6],(int)(NBoxData.x+60),(int)(NBoxData.y+20),255,53,new Vector3(0.9f,0.9f,0),Color.black,PubF.gDefaultColor,4);
			
			}else
			{
				if((PubF.gSpecialPoint<100))
				{
          // Below 100 points, for example 87, the row reads the label then "87/100" in style 4,
          // and its rect is emptied.
          DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,lMDNewEat[6],false,false);
					DrawF.DrawText(TxtF.User_SpecialPoint+" "+PubF.CStr(PubF.gSpecialPoint)+"/100",(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,53,new Vector3(0.9f,0.9f,0),new Color(0,0.5f,0),PubF.gDefaultColor,4);
          ButNewEat[6] = new Rect(0,0,0,0);
				}else
				{
          // At 100 or more points, the same counter is drawn in style 9 and its rect is kept, but
          // the chosen flag is passed as false, unlike the food-6 form.
          ButNewEat[6] = DrawF.Draw_NewButtonDown(9,(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,lMDNewEat[6],false,false);
					DrawF.DrawText(TxtF.User_SpecialPoint+" "+PubF.CStr(PubF.gSpecialPoint)+"/100",(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,53,new Vector3(0.9f,0.9f,0),new Color(0,0.5f,0),PubF.gDefaultColor,4);

				}
			}
			//分隔線
			DrawF.Draw_New_Separate(1,(int)NBoxData.x,(int)(NBoxData.y+78),342,false);
			//胡蘿蔔大根
      ButNewEat[1] = DrawF.Draw_NewButtonDown(3,(int)(NBoxData.x+20),(int)(NBoxData.y+105),305,lMDNewEat[1],false,gTrainingNew_Eat==1);
			// Each icon sits 3 px left of and 5 px above its button (x+17, y+100 against x+20,
			// y+105), and the label starts at x+60 to clear the 62-wide icon.
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[1],(int)(NBoxData.x+17),(int)(NBoxData.y+100),62,62,lMDNewEat[1]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[1],(int)(NBoxData.x+60),(int)(NBoxData.y+105),255,53,new Vector3(0.9f,0.9f,0),Color.black,PubF.gDefaultColor,4);

			//玉米片
      ButNewEat[2] = DrawF.Draw_NewButtonDown(3,(int)(NBoxData.x+20),(int)(NBoxData.y+170),305,lMDNewEat[2],false,gTrainingNew_Eat==2);
			// Food 2's icon is 67 wide, against 62 for the other icons.
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[2],(int)(NBoxData.x+17),(int)(NBoxData.y+165),67,62,lMDNewEat[2]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[2],(int)(NBoxData.x+60),(int)(NBoxData.y+170),255,53,new Vector3(0.9f,0.9f,0),Color.black,PubF.gDefaultColor,4);

			//分隔線
			DrawF.Draw_New_Separate(1,(int)NBoxData.x,(int)(NBoxData.y+228),342,false);

			//香蕉
      ButNewEat[4] = DrawF.Draw_NewButtonDown(5,(int)(NBoxData.x+20),(int)(NBoxData.y+255),305,lMDNewEat[4],false,gTrainingNew_Eat==4);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[4],(int)(NBoxData.x+17),(int)(NBoxData.y+250),62,62,lMDNewEat[4]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[4],(int)(NBoxData.x+60),(int)(NBoxData.y+255),255,53,new Vector3(0.9f,0.9f,0),Color.black,PubF.gDefaultColor,4);
			// Foods 4 and 5 get a second box, 60 wide at x+265, which ends at x+325 like the
			// 305-wide row. This box shows the stock count, gUserFood15 for food 4, and its
			// returned rect is not kept.
			DrawF.Draw_NewButtonDown(5,(int)(NBoxData.x+265),(int)(NBoxData.y+255),60,lMDNewEat[4],false,gTrainingNew_Eat==4);
			PubF.DrawNumber(PubF.CStr(PubF.gUserFood15),(int)(NBoxData.x+263),(int)(NBoxData.y+255),60,53,4,Color.black);

			//泥巴
      ButNewEat[5] = DrawF.Draw_NewButtonDown(5,(int)(NBoxData.x+20),(int)(NBoxData.y+320),305,lMDNewEat[5],false,gTrainingNew_Eat==5);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[5],(int)(NBoxData.x+17),(int)(NBoxData.y+315),62,62,lMDNewEat[5]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[5],(int)(NBoxData.x+60),(int)(NBoxData.y+320),255,53,new Vector3(0.9f,0.9f,0),Color.black,PubF.gDefaultColor,4);
			// The same count box for food 5 reads gUserFood16. Index 3 of ButNewEat is not written
			// anywhere in this method.
			DrawF.Draw_NewButtonDown(5,(int)(NBoxData.x+265),(int)(NBoxData.y+320),60,lMDNewEat[5],false,gTrainingNew_Eat==5);
			PubF.DrawNumber(PubF.CStr(PubF.gUserFood16),(int)(NBoxData.x+263),(int)(NBoxData.y+320),60,53,4,Color.black);
		}
		else
		{
			// The disabled branch repeats the layout in style 4 with gray text and stores a zero
			// rect for the food rows, so those slots keep no area from an earlier frame.
			if(PubF.ObjVal(PubF.gHORSpecialTrain1[gSelectHorseNo])==6)
			{//上場邀請特訓
				DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,lMDNewEat[6],false,gTrainingNew_Eat==6);
				DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[6],(int)(NBoxData.x+17),(int)(NBoxData.y+15),62,62,lMDNewEat[6]);
				DrawF.DrawText(TxtF.TrainingNew_Eat[6],(int)(NBoxData.x+60),(int)(NBoxData.y+20),255,53,new Vector3(0.9f,0.9f,0),Color.gray,PubF.gDefaultColor,4);
				// The food-6 form here still passes the chosen flag, but its rect is emptied.
				ButNewEat[6] = new Rect(0,0,0,0);
			}else
			{
				if((PubF.gSpecialPoint<100))
				{
					DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,lMDNewEat[6],false,false);
					DrawF.DrawText(TxtF.User_SpecialPoint+" "+PubF.CStr(PubF.gSpecialPoint)+"/100",(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,53,new Vector3(0.9f,0.9f,0),new Color(0,0.5f,0),PubF.gDefaultColor,4);
          ButNewEat[6] = new Rect(0,0,0,0);
				}else
				{
          // At 100 points or more, the counter keeps a live rect even in this disabled branch, the
          // same as in the enabled branch.
          ButNewEat[6] = DrawF.Draw_NewButtonDown(9,(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,lMDNewEat[6],false,false);
					DrawF.DrawText(TxtF.User_SpecialPoint+" "+PubF.CStr(PubF.gSpecialPoint)+"/100",(int)(NBoxData.x+20),(int)(NBoxData.y+20),305,53,new Vector3(0.9f,0.9f,0),new Color(0,0.5f,0),PubF.gDefaultColor,4);

				}
			}
			//分隔線
			DrawF.Draw_New_Separate(1,(int)NBoxData.x,(int)(NBoxData.y+78),342,false);
			//胡蘿蔔大根
			DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+105),305,lMDNewEat[1],false,false);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[1],(int)(NBoxData.x+17),(int)(NBoxData.y+100),62,62,lMDNewEat[1]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[1],(int)(NBoxData.x+60),(int)(NBoxData.y+105),255,53,new Vector3(0.9f,0.9f,0),Color.gray,PubF.gDefaultColor,4);
			ButNewEat[1] = new Rect(0,0,0,0);//不影響

			//玉米片
			DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+170),305,lMDNewEat[2],false,false);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[2],(int)(NBoxData.x+17),(int)(NBoxData.y+165),67,62,lMDNewEat[2]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[2],(int)(NBoxData.x+60),(int)(NBoxData.y+170),255,53,new Vector3(0.9f,0.9f,0),Color.gray,PubF.gDefaultColor,4);
			ButNewEat[2] = new Rect(0,0,0,0);//不影響

			//分隔線
			DrawF.Draw_New_Separate(1,(int)NBoxData.x,(int)(NBoxData.y+228),342,false);

			//香蕉
			DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+255),305,lMDNewEat[4],false,false);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[4],(int)(NBoxData.x+17),(int)(NBoxData.y+250),62,62,lMDNewEat[4]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[4],(int)(NBoxData.x+60),(int)(NBoxData.y+255),255,53,new Vector3(0.9f,0.9f,0),Color.gray,PubF.gDefaultColor,4);
			DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+265),(int)(NBoxData.y+255),60,lMDNewEat[4],false,false);
			PubF.DrawNumber(PubF.CStr(PubF.gUserFood15),(int)(NBoxData.x+263),(int)(NBoxData.y+255),60,53,4,Color.gray);
			ButNewEat[4] = new Rect(0,0,0,0);//不影響

			//泥巴
			DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+20),(int)(NBoxData.y+320),305,lMDNewEat[5],false,false);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[5],(int)(NBoxData.x+17),(int)(NBoxData.y+315),62,62,lMDNewEat[5]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[5],(int)(NBoxData.x+60),(int)(NBoxData.y+320),255,53,new Vector3(0.9f,0.9f,0),Color.gray,PubF.gDefaultColor,4);
			DrawF.Draw_NewButtonDown(4,(int)(NBoxData.x+265),(int)(NBoxData.y+320),60,lMDNewEat[5],false,false);
			PubF.DrawNumber(PubF.CStr(PubF.gUserFood16),(int)(NBoxData.x+263),(int)(NBoxData.y+320),60,53,4,Color.gray);
			ButNewEat[5] = new Rect(0,0,0,0);//不影響

		}

		// This separator closes the area above the confirm and hints buttons, below the hospital
		// button.
		DrawF.Draw_New_Separate(1,(int)NBoxData.x,(int)(NBoxData.y+443),342,false);

		//告訴馬他今天要吃什麼
		if(lEatButtonOn && gTrainingNew_Eat!=0 )
		{//較短文字, 較亮
			// The confirm button is live only when eating is enabled and a food is chosen
			// (gTrainingNew_Eat nonzero). It also shows PubF.gEatCredits and receives gTimeElapsed
			// plus a flag that is true when gNewUser is 13 or 21.
			ButNewEat_Confirm=DrawF.Draw_NewButtonDown(11,(int)(NBoxData.x+20),(int)(NBoxData.y+500),150,PubF.gEatCredits,lMDNewEat_Confirm,(PubF.gNewUser==13||PubF.gNewUser==21),PubF.gTimeElapsed);
		}else
		{//較長文字, 較深
      // Otherwise style 14 is drawn instead of 11, with the same credits and flag, and
      // ButNewEat_Confirm is emptied.
      DrawF.Draw_NewButtonDown(14,(int)(NBoxData.x+20),(int)(NBoxData.y+500),150,PubF.gEatCredits,lMDNewEat_Confirm,(PubF.gNewUser==13||PubF.gNewUser==21),PubF.gTimeElapsed);
			ButNewEat_Confirm=new Rect(0,0,0,0);
		}
		if(lEatButtonOn)
		{
      // The hints button sits at x+175, 5 px right of where the 150-wide confirm button ends
      // (x+20+150 = x+170). Its flag is true when gNewUser is 12 or 20.
      ButNewEat_Hints = DrawF.DrawButtonDown(TexMA_btn_train_suggestion, (int)(NBoxData.x + 175), (int)(NBoxData.y + 500), lMDNewEat_Hints, (PubF.gNewUser == 12 || PubF.gNewUser == 20), PubF.gTimeElapsed);
			DrawF.DrawText(TxtF.TrainingNew_Hints,(int)(NBoxData.x+175),(int)(NBoxData.y+500),150,53,new Vector3(0.9f,0.9f,0),Color.black,PubF.gDefaultColor,4);
		}else
		{
			// When disabled, the hints button uses the dark texture and a gray label, and its rect
			// is emptied.
			DrawF.DrawButtonDown(TexMA_btn_train_suggestion_dark,(int)(NBoxData.x+175),(int)(NBoxData.y+500),lMDNewTrain_Hints);
			DrawF.DrawText(TxtF.TrainingNew_Hints,(int)(NBoxData.x+175),(int)(NBoxData.y+500),150,53,new Vector3(0.9f,0.9f,0),Color.gray,PubF.gDefaultColor,4);
			ButNewEat_Hints=new Rect(0,0,0,0);
		}

		// The hospital button is drawn and its rect stored on every call, whatever lEatButtonOn
		// is. It sits at y+380, between the last food row (ending at y+320+53 = y+373) and the
		// separator at y+443.
		ButNews_Hospital = DrawF.DrawButtonDown(TexMA_btn_hospital_2,(int)(NBoxData.x+22),(int)(NBoxData.y+380),lMDNews_Hospital,(PubF.gNewUser==221),PubF.gTimeElapsed);
	}
}
