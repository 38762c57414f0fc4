/*
 * Draws the horse ability and training screens with Unity's immediate-mode GUI, so these methods
 * have to run during GUI drawing. Draw_Ability and Draw_Fit each compare an old and a new value to
 * show a grade texture, an up or down arrow and, for fit, a percentage bar. Draw_HorseTraining
 * lays out a scrollable list of training buttons, then a fixed panel of option, confirm and hints
 * buttons below it. Each frame the hit rectangles of these buttons are written into shared
 * ButNewTrain_* fields, and they are set to empty when a button is shown disabled. Two shared
 * fields, lGradeDisplayMode and lGradeDisplayColourZ, choose how a grade change is animated.
 */
using System;
using UnityEngine;
using Boo.Lang;

public partial class MainScrF : MonoBehaviour {
	public virtual void  Draw_Ability (String lTitle, int lAbility, int lNewAbility, int lMaxAbility, int lAbilityFlag, int lLeft, int lTop, bool lScroll = false)
	{
		// The scroll-view and plain layouts place the grade texture 10 pixels apart, at 100 and
		// 110 pixels right of lLeft.
		int lABLeft = 100;
		if (!(lScroll)) {
			lABLeft = 110;
		}
		if (lScroll) {
			DrawF.DrawTextScroll(lTitle, lLeft, lTop, 100, 40, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		}
		else {
			DrawF.DrawText(lTitle, lLeft, lTop + 3, 100, 35, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4
			);
		}
		// A change is animated only when lAbilityFlag is 1. If lGradeDisplayMode is neither 1 nor
		// 2, no grade texture is drawn at all during a change.
		if (PubF.isAbilityChange(lAbility, lNewAbility) && lAbilityFlag == 1) {
			// Mode 1 shows the old grade faded by the shared alpha, and mode 2 shows the new grade
			// with a shrink animation.
			if (lGradeDisplayMode == 1) {
				GUI.color = new Color(1, 1, 1, lGradeDisplayColourZ);
				DrawF.DrawSimpleTexture(PubF.getAbilityTex(lAbility, lAbilityFlag), ((           //Grade Change method 1 (Flash alpha)
int)(lLeft + lABLeft)), lTop - 3, lScroll);
				// GUI.color is global GUI state, so it is put back here; otherwise every later
				// draw would keep the faded alpha.
				GUI.color = PubF.gDefaultColor;
			}
			else if (lGradeDisplayMode == 2) {
				DrawF.DrawTextureShrink(PubF.getAbilityTex(lNewAbility, lAbilityFlag), ((         //Grade Change method 2 (fall down)
int)(lLeft + lABLeft)), lTop - 3, 3, PubF.gTimeElapsed, lScroll);
			}
		}
		else {
			DrawF.DrawSimpleTexture(PubF.getAbilityTex(lNewAbility, lAbilityFlag), ((             //Normal display
int)(lLeft + lABLeft)), lTop - 3, lScroll);
		}
		// The max tag depends only on the new value. For example, new 8 with max 8 shows the tag
		// even when the old value was also 8.
		if (lNewAbility == lMaxAbility) {
			DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, lLeft + 160, lTop + 21, lScroll);
		}
		DrawArrowTex(lLeft + 75, lTop, lAbility, lNewAbility, lScroll);
	}
	public virtual void  Draw_Fit (String lTitle, int lFit, int lNewFit, int lFitNo, int lLeft, int lTop, bool lDisplayWord = true, bool lScroll = false)
	{
		// Same layout as Draw_Ability, but with a 40x40 texture moved a further 16 pixels right.
		int lABLeft = 90;
		if (!(lScroll)) {
			lABLeft = 100;
		}
		if (lScroll) {
			DrawF.DrawTextScroll(lTitle, lLeft, lTop, 100, 40, 0, 24, Color.black, PubF.gDefaultColor, 4, false);
		}
		else {
			DrawF.DrawText(lTitle, lLeft, lTop + 3, 100, 35, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4
			);
		}
		if (PubF.isFitChange(lFit, lNewFit)) {
			if (lGradeDisplayMode == 1) {
				GUI.color = new Color(1, 1, 1, lGradeDisplayColourZ);
				DrawF.DrawSimpleTexture(PubF.getFitTex(lFit), ((           //Grade Change method 1 (Flash alpha)
int)((lLeft + lABLeft) + 16)), lTop - 4, 40, 40, lScroll);
				GUI.color = PubF.gDefaultColor;
			}
			else if (lGradeDisplayMode == 2) {
				DrawF.DrawTextureShrink(PubF.getFitTex(lNewFit), ((         //Grade Change method 2 (fall down)
int)((lLeft + lABLeft) + 16)), lTop - 4, 40, 40, 3, PubF.gTimeElapsed, lScroll);
			}
		}
		else {
			DrawF.DrawSimpleTexture(PubF.getFitTex(lNewFit), ((             //Normal display
int)((lLeft + lABLeft) + 16)), lTop - 4, 40, 40, lScroll);
		}
		DrawArrowTex(lLeft + 75, lTop, lFit, lNewFit, lScroll);
		// The fit bar always uses type 3, which gives the dark green number colour.
		Draw_SpeedPowerBar(lLeft + 190, lTop, 3, lFit, lNewFit, lScroll);
		if (lDisplayWord) {
			// The word is drawn at lLeft + 190, which is also where the bar starts.
			if (lScroll) {
				// In the scroll layout the up or down word follows lFitNo.
				if (lFitNo == 0) {
					DrawF.DrawTextScroll(TxtF.Horse_FitUp, lLeft + 190, lTop, 320, 40, 0, 20, Color.white, PubF.gDefaultColor, 4, false);
				}
				else {
					DrawF.DrawTextScroll(TxtF.Horse_FitDown, lLeft + 190, lTop, 320, 40, 0, 20, new Color(1, 0.7f, 0.7f), PubF.gDefaultColor, 4, false);
				}
			}
			else {
				// In the plain layout the word follows PubF.gHORFitNo for the selected horse, not
				// lFitNo.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(((object)PubF.gHORFitNo[gSelectHorseNo]), 0)) {
					DrawF.DrawText(TxtF.Horse_FitUp, lLeft + 190, lTop, 320, 40, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4
					);
				}
				else {
					DrawF.DrawText(TxtF.Horse_FitDown, lLeft + 190, lTop, 320, 40, new Vector3(0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4
					);
				}
			}
		}
	}
	/// <summary>
	/// Adds lAddFlag to lOldFlag and clamps the sum to the range from lMinFlag to lMaxFlag. The
	/// minimum is checked first. For example, old 5, add 3, min 0, max 6 gives 8, which is clamped
	/// to 6. Old 1, add -4 gives -3, which is raised to 0.
	/// </summary>
	public virtual int AddControl (int lOldFlag, int lAddFlag, int lMinFlag, int lMaxFlag)
	{
		int lNewFlag = lOldFlag + lAddFlag;
		if (lNewFlag < lMinFlag) {
			lNewFlag = lMinFlag;
		}
		else if (lNewFlag > lMaxFlag) {
			lNewFlag = lMaxFlag;
		}
		return lNewFlag;
	}
	/// <summary>
	/// This overload without a scroll flag draws as if inside a scroll view.
	/// </summary>
	public virtual void  DrawArrowTex (int lLeft, int lTop, int lOldFlag, int lNewFlag)
	{
		DrawArrowTex(lLeft, lTop, lOldFlag, lNewFlag, true);
	}
	public virtual void  DrawArrowTex (int lLeft, int lTop, int lOldFlag, int lNewFlag, bool lScroll)
	{
		// A drop shows arrow index 5 and a rise shows index 1. Equal values draw no arrow.
		if (lNewFlag < lOldFlag) {
			DrawF.DrawTextureShrink(PubF.TexPT_status_arrow[5], lLeft, lTop, 35, 35, 3, PubF.gTimeElapsed, lScroll);
		}
		else if (lNewFlag > lOldFlag) {
			DrawF.DrawTextureShrink(PubF.TexPT_status_arrow[1], lLeft, lTop, 35, 35, 3, PubF.gTimeElapsed, lScroll);
		}
	}
	/// <summary>
	/// This overload without a scroll flag draws as if inside a scroll view.
	/// </summary>
	public virtual void  Draw_SpeedPowerBar (int lLeft, int lTop, int lType, int lFlag, int lNewFlag)
	{
		Draw_SpeedPowerBar(lLeft, lTop, lType, lFlag, lNewFlag, true);
	}
	public virtual void  Draw_SpeedPowerBar (int lLeft, int lTop, int lType, int lFlag, int lNewFlag, bool lScroll)
	{
		// The bar is 3 pixels per point, so 100 fills 300 pixels.
		int lPowerInt = 0;
		int lPowerMoveInt = 0;
		// lPowerInt always takes the smaller of the two values and lPowerMoveInt the larger. For
		// example, old 40 and new 55 give a static 120 pixels and an animated 165. New 30 and old
		// 50 give a static 90 and an animated 150.
		if (lNewFlag < lFlag) {
			lPowerMoveInt = lFlag * 3;
			lPowerInt = lNewFlag * 3;
		}
		else {
			lPowerInt = lFlag * 3;
			lPowerMoveInt = lNewFlag * 3;
		}
		// The frame is a 10 + 286 + 10 = 306 pixel wide three-part image.
		DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar_1, lLeft, lTop, 10, 40, lScroll);
		DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar_2, lLeft + 10, lTop, 286, 40, lScroll);
		DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar_3, lLeft + 296, lTop, 10, 40, lScroll);
		GUI.color = new Color(0.6f, 0.6f, 0.6f);
		{
			// Twenty grey tick lines are placed 15 pixels apart, starting at lLeft + 3. At 3
			// pixels per point, each step is 5 points.
			for (int i = 1; i <= 20; ++i) {
				DrawF.DrawSimpleTexture(PubF.Texbox_4_body_2, (lLeft + 3) + (i - 1) * 15, lTop + 3, 2, 34, lScroll);
			}
		}
		// Restores the default colour so the bars and number are not drawn with the grey tint.
		GUI.color = PubF.gDefaultColor;
		// Types 1 to 4 differ only in their bar textures and number colour. Any other type draws
		// just the frame and ticks.
		if (lType == 1) {
			// The animated bar covers the larger value and is drawn first. The static bar for the
			// smaller value is then drawn over it, so only the difference animates. When both
			// values are equal, only the static bar is drawn.
			if (lNewFlag != lFlag) {
				if (lPowerMoveInt != 0) {
					DrawF.DrawTextureShrink(TexMA_table_power2_bar1_2, lLeft + 3, lTop + 2, lPowerMoveInt, 36, 3, PubF.gTimeElapsed, lScroll);
				}
			}
			if (lPowerInt != 0) {
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar1_2, lLeft + 3, lTop + 2, lPowerInt, 36, lScroll);
			}
			// The number shows the new value followed by "%" near the right end of the frame.
			PubF.DrawNumber(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr(lNewFlag), "%"), lLeft + 282, lTop + 2, 100, 40, 4, Color.blue, lScroll);
		}
		else if (lType == 2) {
			if (lNewFlag != lFlag) {
				if (lPowerMoveInt != 0) {
					DrawF.DrawTextureShrink(TexMA_table_power2_bar2_2, lLeft + 3, lTop + 2, lPowerMoveInt, 36, 3, PubF.gTimeElapsed, lScroll);
				}
			}
			if (lPowerInt != 0) {
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar2_2, lLeft + 3, lTop + 2, lPowerInt, 36, lScroll);
			}
			PubF.DrawNumber(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr(lNewFlag), "%"), lLeft + 282, lTop + 2, 100, 40, 4, Color.red, lScroll);
		}
		else if (lType == 3) {
			if (lNewFlag != lFlag) {
				if (lPowerMoveInt != 0) {
					DrawF.DrawTextureShrink(TexMA_table_power2_bar3_2, lLeft + 3, lTop + 2, lPowerMoveInt, 36, 3, PubF.gTimeElapsed, lScroll);
				}
			}
			if (lPowerInt != 0) {
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar3_2, lLeft + 3, lTop + 2, lPowerInt, 36, lScroll);
			}
			PubF.DrawNumber(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr(lNewFlag), "%"), lLeft + 282, lTop + 2, 100, 40, 4, new Color(0, 0.5f, 0), lScroll);
		}
		else if (lType == 4) {
			if (lNewFlag != lFlag) {
				if (lPowerMoveInt != 0) {
					DrawF.DrawTextureShrink(TexMA_table_power2_bar4_2, lLeft + 3, lTop + 2, lPowerMoveInt, 36, 3, PubF.gTimeElapsed, lScroll);
				}
			}
			if (lPowerInt != 0) {
				DrawF.DrawSimpleTexture(PubF.TexMA_table_power_bar4_2, lLeft + 3, lTop + 2, lPowerInt, 36, lScroll);
			}
			PubF.DrawNumber(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr(lNewFlag), "%"), lLeft + 282, lTop + 2, 100, 40, 4, new Color(1, 0, 0), lScroll);
		}
	}
	public virtual void  Draw_SmallSpeedPowerBar (int lLeft, int lTop, int lType, int lFlag, int lNewFlag)
	{
		Draw_SmallSpeedPowerBar(lLeft, lTop, lType, lFlag, lNewFlag, true);
	}
	public virtual void  Draw_SmallSpeedPowerBar (int lLeft, int lTop, int lType, int lFlag, int lNewFlag, bool lScroll)
	{
		// This overload declares its two locals and draws nothing.
		int lPowerInt = 0;
		int lPowerMoveInt = 0;
	}
	public virtual void  Draw_HorseTraining ()
	{
		int lNum = 0;
		// getTrainingChange is called after the outer box is drawn, and before any training button
		// or option is drawn.
		Vector4 lBox2 = DrawF.Draw_NewBox(2, 128, 70, 340, 568, false, string.Empty, false);
		getTrainingChange();
		// The visible scroll window starts 10 pixels below the box top and is 350x340.
		gHorseTrainingScrollDispArea = new Rect(lBox2.x, lBox2.y + 10, 350, 340);
		Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("gHorseTrainingScrollDispArea=", gHorseTrainingScrollDispArea.ToString()));
		// Scales the GUI by PubF.ALeft(1) and PubF.ATop(1) while the scroll view is drawn. It is
		// reset to unit scale straight after EndScrollView so the fixed panel is not scaled.
		GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
		gHorseTrainingScrollPos = GUI.BeginScrollView(gHorseTrainingScrollDispArea, gHorseTrainingScrollPos, gHorseTrainingScrollArea, false, false);
		// Rows are 55 pixels apart. Training ids appear in the order 1, 2, 3, 7, 8, 4, 5, 6, so
		// the row position is not the same as the id. Every call passes the box origin and the
		// current scroll offset so each button can store its rectangle in screen space.
		Draw_TrainingButton(1, 0, 0, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(2, 0, 55, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(3, 0, 110, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(7, 0, 165, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(8, 0, 220, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(4, 0, 275, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(5, 0, 330, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		Draw_TrainingButton(6, 0, 385, 305, lTrainButtonOn, ((int)lBox2.x), ((int)(lBox2.y + 10)), ((int)gHorseTrainingScrollPos.y)
		);
		GUI.EndScrollView();           //Start drawing the rest of it. The part that stays at the bottom.
		GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		// The content height is set after the scroll view has used it, so it applies from the next
		// frame. The last row ends at 385 + 53 = 438, which fits within 440.
		gHorseTrainingScrollArea.height = 440;
		DrawF.Draw_New_Separate(1, ((int)lBox2.x), ((int)(lBox2.y + 345)), 342, false);
		// Trainings 1 and 2 enable both rows of options: single or partner, and relax or strong.
		// The current choice in each row is highlighted.
		if (lTrainButtonOn && (gTrainingNew_Train == 1 || gTrainingNew_Train == 2)) {
			ButNewTrain_Single = DrawF.DrawButtonDown(TexMA_btn_train_single, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), lMDNewTrain_Single);
			if (gTrainingNew_SingleDouble == 1) {
				DrawF.Draw_HighLight(((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), 150, 53, lMDNewTrain_Single, false);
			}
			DrawF.DrawText(TxtF.TrainingNew_Single, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
			ButNewTrain_Double = DrawF.DrawButtonDown(TexMA_btn_train_partner, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), lMDNewTrain_Double);
			if (gTrainingNew_SingleDouble == 2) {
				DrawF.Draw_HighLight(((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), 150, 53, lMDNewTrain_Double, false);
			}
			DrawF.DrawText(TxtF.TrainingNew_Double, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
			DrawF.Draw_New_Separate(1, ((int)lBox2.x), ((int)(lBox2.y + 413)), 342, false);
			ButNewTrain_Normal = DrawF.DrawButtonDown(TexMA_btn_train_relax, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)), lMDNewTrain_Normal);
			if (gTrainingNew_NormalHard == 1) {
				DrawF.Draw_HighLight(((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)), 150, 53, lMDNewTrain_Normal, false);
			}
			DrawF.DrawText(TxtF.TrainingNew_Normal, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
			ButNewTrain_Hard = DrawF.DrawButtonDown(TexMA_btn_train_strong, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)), lMDNewTrain_Hard);
			if (gTrainingNew_NormalHard == 2) {
				DrawF.Draw_HighLight(((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)), 150, 53, lMDNewTrain_Hard, false);
			}
			DrawF.DrawText(TxtF.TrainingNew_Hard, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
		}
		else if (lTrainButtonOn && gTrainingNew_Train == 8) {
			ButNewTrain_Single = DrawF.DrawButtonDown(TexMA_btn_train_relax, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), lMDNewTrain_Single);
			if (gTrainingNew_SingleDouble == 1) {
				DrawF.Draw_HighLight(((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), 150, 53, lMDNewTrain_Single, false);
			}
			DrawF.DrawText(TxtF.User_WeekStr[1], ((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
			ButNewTrain_Double = DrawF.DrawButtonDown(TexMA_btn_train_strong, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), lMDNewTrain_Double);
			if (gTrainingNew_SingleDouble == 2) {
				DrawF.Draw_HighLight(((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), 150, 53, lMDNewTrain_Double, false);
			}
			DrawF.DrawText(TxtF.User_WeekStr[2], ((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
			DrawF.Draw_New_Separate(1, ((int)lBox2.x), ((int)(lBox2.y + 413)), 342, false);
			DrawF.DrawSimpleTexture(TexMA_btn_train_relax_dark, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)));
			DrawF.DrawText(TxtF.TrainingNew_Normal, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			DrawF.DrawSimpleTexture(TexMA_btn_train_strong_dark, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)));
			DrawF.DrawText(TxtF.TrainingNew_Hard, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			// A zero-size Rect contains no point, so the disabled buttons cannot register a hit
			// through these fields.
			ButNewTrain_Normal = new Rect(0, 0, 0, 0);
			ButNewTrain_Hard = new Rect(0, 0, 0, 0);
		}
		else {
			DrawF.DrawSimpleTexture(TexMA_btn_train_single_dark, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)));
			DrawF.DrawText(TxtF.TrainingNew_Single, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 365)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			DrawF.DrawSimpleTexture(TexMA_btn_train_partner_dark, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)));
			DrawF.DrawText(TxtF.TrainingNew_Double, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 365)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			DrawF.Draw_New_Separate(1, ((int)lBox2.x), ((int)(lBox2.y + 413)), 342, false);
			DrawF.DrawSimpleTexture(TexMA_btn_train_relax_dark, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)));
			DrawF.DrawText(TxtF.TrainingNew_Normal, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 430)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			DrawF.DrawSimpleTexture(TexMA_btn_train_strong_dark, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)));
			DrawF.DrawText(TxtF.TrainingNew_Hard, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 430)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			ButNewTrain_Single = new Rect(0, 0, 0, 0);
			ButNewTrain_Double = new Rect(0, 0, 0, 0);
			ButNewTrain_Normal = new Rect(0, 0, 0, 0);
			ButNewTrain_Hard = new Rect(0, 0, 0, 0);
		}
		DrawF.Draw_New_Separate(1, ((int)lBox2.x), ((int)(lBox2.y + 480)), 342, false);           //Overall new drawing
		// Confirm is active only when a training is selected. It is drawn with style 10 and
		// flagged for gNewUser values 10 and 18; otherwise it uses style 13 and has no hit area.
		if (lTrainButtonOn && gTrainingNew_Train != 0) {
			ButNewTrain_Confirm = DrawF.Draw_NewButtonDown(10, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 500)), 150, PubF.gTrainingActionPoint, lMDNewTrain_Confirm, ((PubF.gNewUser == 10) || (PubF.gNewUser == 18)), PubF.gTimeElapsed
			);
		}
		else {
			DrawF.Draw_NewButtonDown(13, ((int)(lBox2.x + 20)), ((int)(lBox2.y + 500)), 150, PubF.gTrainingActionPoint, lMDNewTrain_Confirm);
			ButNewTrain_Confirm = new Rect(0, 0, 0, 0);
		}
		if (lTrainButtonOn) {
			// The hints button is flagged for gNewUser values 9 and 17.
			ButNewTrain_Hints = DrawF.DrawButtonDown(TexMA_btn_train_suggestion, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 500)), lMDNewTrain_Hints, ((PubF.gNewUser == 9) || (PubF.gNewUser == 17)), PubF.gTimeElapsed
		);
			DrawF.DrawText(TxtF.TrainingNew_Hints, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 500)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4
			);
		}
		else {
			DrawF.DrawButtonDown(TexMA_btn_train_suggestion_dark, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 500)), lMDNewTrain_Hints);
			DrawF.DrawText(TxtF.TrainingNew_Hints, ((int)(lBox2.x + 175)), ((int)(lBox2.y + 500)), 150, 53, new Vector3(0.9f, 0.9f, 0), Color.gray, PubF.gDefaultColor, 4
			);
			ButNewTrain_Hints = new Rect(0, 0, 0, 0);
		}
	}
	/// <summary>
	/// x is the training id and indexes all four per-training arrays, so each id used must be
	/// within the bounds of those arrays. Drawing uses the scroll view's content coordinates, while
	/// the stored rectangle uses screen coordinates.
	/// </summary>
	public virtual void  Draw_TrainingButton (int x, int lLeft, int lTop, int lWidth, bool lTrainButtonOn, int lHeaderX, int lHeaderY, int lPosY)
	{
		if (lTrainButtonOn) {
			// The button shows as selected when x equals gTrainingNew_Train.
			DrawF.Draw_NewButtonDown(3, lLeft + 20, lTop, lWidth, lMDNewTrain_Train[x], true, x == gTrainingNew_Train
			);
			DrawF.DrawButtonDown(TexTR_btn_training[x], lLeft + 17, lTop - 5, 62, 62, lMDNewTrain_Train[x], true);
			DrawF.DrawTextScroll(TxtF.TrainingNew_Train[x], lLeft + 60, lTop, lWidth - 50, 53, 0, 23, Color.black, PubF.gDefaultColor, 4, false);
			// The hit rectangle moves with scrolling. For example, with a header at y 80, row top
			// 110 and scroll 30, the rectangle's y is 80 + 110 - 30 = 160 before PubF.ARect is
			// applied.
			ButNewTrain_Train[x] = PubF.ARect((lHeaderX + 20), lHeaderY + lTop - lPosY, lWidth, 53);
		}
		else {
			// The disabled state uses style 4 with grey text, and it clears the hit rectangle.
			DrawF.Draw_NewButtonDown(4, lLeft + 20, lTop, lWidth, lMDNewTrain_Train[x], true, false);
			DrawF.DrawSimpleTexture(TexTR_btn_training[x], lLeft + 17, lTop - 5, 62, 62, true);
			DrawF.DrawTextScroll(TxtF.TrainingNew_Train[x], lLeft + 60, lTop, lWidth - 50, 53, 0, 23, Color.gray, PubF.gDefaultColor, 4, false);
			ButNewTrain_Train[x] = new Rect(0, 0, 0, 0);
		}
	}
}
