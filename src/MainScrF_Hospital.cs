/*
 * Draws the hospital panel for the selected horse: four item rows, one food row and a confirm
 * button, each drawn either active or greyed out. The horse's period and age give a status value.
 * That status, lHospitalButtonOn and per-horse flags in the PubF arrays decide which rows are
 * active. Every branch writes ButNewHospital or ButNewHospital_Confirm: active controls store
 * their drawn rectangle and greyed ones store an empty Rect, so those fields reflect the last
 * draw. The chosen row, gTrainingNew_Hospital, is passed to each row's buttons to mark it
 * selected.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Reads game state and writes only the button rectangle fields. Rows sit 80 units apart, so
	/// row n's button top is val.y + 20 + 80 * (n - 1); for example, the food row (n = 5) is at
	/// val.y + 340.
	/// </summary>
	public virtual void Draw_Hospital()
	{
		// Only val.x and val.y are used below; every control is offset from them, so moving the
		// box moves the whole panel.
		Vector4 val = DrawF.Draw_NewBox(2, 128, 70, 340, 568, false, string.Empty, false);
		// The period entry is held as an object, and a non-string value is coerced through Boo's
		// runtime so that the string cast below receives a string.
		object lPeriodObj = PubF.gHORPeriod[gSelectHorseNo];
		if (!(lPeriodObj is string))
		{
			lPeriodObj = RuntimeServices.Coerce(lPeriodObj, typeof(string));
		}
		// Each row and the confirm button need a status of at least 2 to be active; below that the
		// whole panel draws greyed out.
		int lHorseStatus = PubF.CheckHorseStatus((string)lPeriodObj, RuntimeServices.UnboxInt32(PubF.gHORAge[gSelectHorseNo]));
		// Row 1 is active only when the panel switch is on, the horse's flag for item 1 is
		// non-zero and status is at least 2. Active rows use button style 5 and black text.
		if (lHospitalButtonOn && !RuntimeServices.EqualityOperator(PubF.gHORUseItem1[gSelectHorseNo], 0) && lHorseStatus >= 2)
		{
			// The highlight argument is true only when gTrainingNew_Hospital equals this row's
			// index, here 1.
			ButNewHospital[1] = DrawF.Draw_NewButtonDown(5, (int)(val.x + 20f), (int)(val.y + 20f), 305, lMDNewHospital[1], false, gTrainingNew_Hospital == 1);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[1], (int)(val.x + 17f), (int)(val.y + 15f), 62, 62, lMDNewHospital[1]);
			DrawF.DrawText(TxtF.Horse_Item[1], (int)(val.x + 48f), (int)(val.y + 20f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.Draw_NewButtonDown(5, (int)(val.x + 265f), (int)(val.y + 20f), 60, lMDNewHospital[1], false, gTrainingNew_Hospital == 1);
			// Shows the user's stock of item 1 in the small box at the right end of the row.
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[1]), (int)(val.x + 263f), (int)(val.y + 20f), 60, 53, 4, Color.black);
		}
		else
		{
			// Greyed row: button style 4 and gray text, with the same layout as the active row.
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 20f), (int)(val.y + 20f), 305, lMDNewHospital[1], false, gTrainingNew_Hospital == 1);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[1], (int)(val.x + 17f), (int)(val.y + 15f), 62, 62, lMDNewHospital[1]);
			// A flag of 0 shows a warning in place of the item name. Otherwise the flag allows the
			// item, and the panel switch or the status is what greys the row out.
			if (RuntimeServices.EqualityOperator(PubF.gHORUseItem1[gSelectHorseNo], 0))
			{
				DrawF.DrawText(TxtF.TrainingNew_Use_Warn1, (int)(val.x + 48f), (int)(val.y + 20f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			else
			{
				DrawF.DrawText(TxtF.Horse_Item[1], (int)(val.x + 48f), (int)(val.y + 20f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 265f), (int)(val.y + 20f), 60, lMDNewHospital[1], false, gTrainingNew_Hospital == 1);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[1]), (int)(val.x + 263f), (int)(val.y + 20f), 60, 53, 4, Color.gray);
			// A zero-size Rect contains no point, so any hit test against this row fails until it
			// is drawn active again.
			ButNewHospital[1] = new Rect(0f, 0f, 0f, 0f);
		}
		// Same rule as row 1, but here the flag is read through PubF.ObjVal rather than Boo's
		// equality operator.
		if (lHospitalButtonOn && PubF.ObjVal(PubF.gHORUseItem2[gSelectHorseNo]) != 0 && lHorseStatus >= 2)
		{
			ButNewHospital[2] = DrawF.Draw_NewButtonDown(5, (int)(val.x + 20f), (int)(val.y + 100f), 305, lMDNewHospital[2], false, gTrainingNew_Hospital == 2);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[2], (int)(val.x + 17f), (int)(val.y + 95f), 62, 62, lMDNewHospital[2]);
			DrawF.DrawText(TxtF.Horse_Item[2], (int)(val.x + 48f), (int)(val.y + 100f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.Draw_NewButtonDown(5, (int)(val.x + 265f), (int)(val.y + 100f), 60, lMDNewHospital[2], false, gTrainingNew_Hospital == 2);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[2]), (int)(val.x + 263f), (int)(val.y + 100f), 60, 53, 4, Color.black);
		}
		else
		{
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 20f), (int)(val.y + 100f), 305, lMDNewHospital[2], false, gTrainingNew_Hospital == 2);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[2], (int)(val.x + 17f), (int)(val.y + 95f), 62, 62, lMDNewHospital[2]);
			if (RuntimeServices.EqualityOperator(PubF.gHORUseItem2[gSelectHorseNo], 0))
			{
				// Row 2 shows TrainingNew_Use_Warn2, while rows 1, 3 and 4 show
				// TrainingNew_Use_Warn1.
				DrawF.DrawText(TxtF.TrainingNew_Use_Warn2, (int)(val.x + 48f), (int)(val.y + 100f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			else
			{
				DrawF.DrawText(TxtF.Horse_Item[2], (int)(val.x + 48f), (int)(val.y + 100f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 265f), (int)(val.y + 100f), 60, lMDNewHospital[2], false, gTrainingNew_Hospital == 2);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[2]), (int)(val.x + 263f), (int)(val.y + 100f), 60, 53, 4, Color.gray);
			ButNewHospital[2] = new Rect(0f, 0f, 0f, 0f);
		}
		// Row 3 follows the same rule as row 1, one row lower at val.y + 180.
		if (lHospitalButtonOn && !RuntimeServices.EqualityOperator(PubF.gHORUseItem3[gSelectHorseNo], 0) && lHorseStatus >= 2)
		{
			ButNewHospital[3] = DrawF.Draw_NewButtonDown(5, (int)(val.x + 20f), (int)(val.y + 180f), 305, lMDNewHospital[3], false, gTrainingNew_Hospital == 3);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[3], (int)(val.x + 17f), (int)(val.y + 175f), 62, 62, lMDNewHospital[3]);
			DrawF.DrawText(TxtF.Horse_Item[3], (int)(val.x + 48f), (int)(val.y + 180f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.Draw_NewButtonDown(5, (int)(val.x + 265f), (int)(val.y + 180f), 60, lMDNewHospital[3], false, gTrainingNew_Hospital == 3);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[3]), (int)(val.x + 263f), (int)(val.y + 180f), 60, 53, 4, Color.black);
		}
		else
		{
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 20f), (int)(val.y + 180f), 305, lMDNewHospital[3], false, gTrainingNew_Hospital == 3);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[3], (int)(val.x + 17f), (int)(val.y + 175f), 62, 62, lMDNewHospital[3]);
			if (RuntimeServices.EqualityOperator(PubF.gHORUseItem3[gSelectHorseNo], 0))
			{
				DrawF.DrawText(TxtF.TrainingNew_Use_Warn1, (int)(val.x + 48f), (int)(val.y + 180f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			else
			{
				DrawF.DrawText(TxtF.Horse_Item[3], (int)(val.x + 48f), (int)(val.y + 180f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 265f), (int)(val.y + 180f), 60, lMDNewHospital[3], false, gTrainingNew_Hospital == 3);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[3]), (int)(val.x + 263f), (int)(val.y + 180f), 60, 53, 4, Color.gray);
			ButNewHospital[3] = new Rect(0f, 0f, 0f, 0f);
		}
		// Item 4 has two more conditions: gHORBorn must be non-zero and gHORBornFlag must not be
		// 100. If either fails, the row greys out but still shows the item name, unless its use
		// flag is 0.
		if (lHospitalButtonOn && !RuntimeServices.EqualityOperator(PubF.gHORUseItem4[gSelectHorseNo], 0) && !RuntimeServices.EqualityOperator(PubF.gHORBorn[gSelectHorseNo], 0) && !RuntimeServices.EqualityOperator(PubF.gHORBornFlag[gSelectHorseNo], 100) && lHorseStatus >= 2)
		{
			ButNewHospital[4] = DrawF.Draw_NewButtonDown(5, (int)(val.x + 20f), (int)(val.y + 260f), 305, lMDNewHospital[4], false, gTrainingNew_Hospital == 4);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[4], (int)(val.x + 17f), (int)(val.y + 255f), 62, 62, lMDNewHospital[4]);
			DrawF.DrawText(TxtF.Horse_Item[4], (int)(val.x + 48f), (int)(val.y + 260f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.Draw_NewButtonDown(5, (int)(val.x + 265f), (int)(val.y + 260f), 60, lMDNewHospital[4], false, gTrainingNew_Hospital == 4);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[4]), (int)(val.x + 263f), (int)(val.y + 260f), 60, 53, 4, Color.black);
		}
		else
		{
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 20f), (int)(val.y + 260f), 305, lMDNewHospital[4], false, gTrainingNew_Hospital == 4);
			DrawF.DrawButtonDown(PubF.TexHS_btn_training_injection[4], (int)(val.x + 17f), (int)(val.y + 255f), 62, 62, lMDNewHospital[4]);
			if (RuntimeServices.EqualityOperator(PubF.gHORUseItem4[gSelectHorseNo], 0))
			{
				DrawF.DrawText(TxtF.TrainingNew_Use_Warn1, (int)(val.x + 48f), (int)(val.y + 260f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			else
			{
				DrawF.DrawText(TxtF.Horse_Item[4], (int)(val.x + 48f), (int)(val.y + 260f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 265f), (int)(val.y + 260f), 60, lMDNewHospital[4], false, gTrainingNew_Hospital == 4);
			PubF.DrawNumber(PubF.CStr(PubF.gUserItem[4]), (int)(val.x + 263f), (int)(val.y + 260f), 60, 53, 4, Color.gray);
			ButNewHospital[4] = new Rect(0f, 0f, 0f, 0f);
		}
		// The food row inverts the flag test: it is active when gHORUseFood1 is 0. It draws a food
		// icon and counts gUserFood1 rather than an entry of gUserItem.
		if (lHospitalButtonOn && RuntimeServices.EqualityOperator(PubF.gHORUseFood1[gSelectHorseNo], 0) && lHorseStatus >= 2)
		{
			ButNewHospital[5] = DrawF.Draw_NewButtonDown(5, (int)(val.x + 20f), (int)(val.y + 340f), 305, lMDNewHospital[5], false, gTrainingNew_Hospital == 5);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[3], (int)(val.x + 17f), (int)(val.y + 335f), 62, 62, lMDNewHospital[5]);
			DrawF.DrawText(TxtF.TrainingNew_Eat[3], (int)(val.x + 48f), (int)(val.y + 340f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
			DrawF.Draw_NewButtonDown(5, (int)(val.x + 265f), (int)(val.y + 340f), 60, lMDNewHospital[5], false, gTrainingNew_Hospital == 5);
			PubF.DrawNumber(PubF.CStr(PubF.gUserFood1), (int)(val.x + 263f), (int)(val.y + 340f), 60, 53, 4, Color.black);
		}
		else
		{
			// Greyed food buttons pass false for the highlight, so this row never looks selected
			// while greyed. Greyed item rows still compare against gTrainingNew_Hospital.
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 20f), (int)(val.y + 340f), 305, lMDNewHospital[5], false, false);
			DrawF.DrawButtonDown(PubF.TexTR_FoodIcon[3], (int)(val.x + 17f), (int)(val.y + 335f), 62, 62, lMDNewHospital[5]);
			// A gHORUseFood1 value of 1 shows TrainingNew_Eat2_Warn; any other non-zero value
			// shows the food name in gray.
			if (RuntimeServices.EqualityOperator(PubF.gHORUseFood1[gSelectHorseNo], 1))
			{
				// The warning text box is 225 wide here, against 255 for every other row label.
				DrawF.DrawText(TxtF.TrainingNew_Eat2_Warn, (int)(val.x + 48f), (int)(val.y + 340f), 225, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			else
			{
				DrawF.DrawText(TxtF.TrainingNew_Eat[3], (int)(val.x + 48f), (int)(val.y + 340f), 255, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			}
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 265f), (int)(val.y + 340f), 60, lMDNewHospital[5], false, false);
			PubF.DrawNumber(PubF.CStr(PubF.gUserFood1), (int)(val.x + 263f), (int)(val.y + 340f), 60, 53, 4, Color.gray);
			ButNewHospital[5] = new Rect(0f, 0f, 0f, 0f);
		}
		// Separator across the box near its bottom, between the rows and the confirm button.
		DrawF.Draw_New_Separate(1, (int)val.x, (int)(val.y + 480f), 342, false);
		// Confirm is active only when some row is chosen (gTrainingNew_Hospital non-zero) and the
		// panel switch and status checks pass; the chosen row's own flags are not consulted here.
		if (lHospitalButtonOn && gTrainingNew_Hospital != 0 && lHorseStatus >= 2)
		{
			ButNewHospital_Confirm = DrawF.Draw_NewButtonDown(3, (int)(val.x + 95f), (int)(val.y + 500f), 150, 5L, lMDNewHospital_Confirm);
			DrawF.DrawText(TxtF.TrainingNew_HospitalConfirm, (int)(val.x + 95f), (int)(val.y + 500f), 150, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
		}
		else
		{
			DrawF.Draw_NewButtonDown(4, (int)(val.x + 95f), (int)(val.y + 500f), 150, 5L, lMDNewHospital_Confirm);
			DrawF.DrawText(TxtF.TrainingNew_HospitalConfirm, (int)(val.x + 95f), (int)(val.y + 500f), 150, 53, new Vector3(0.9f, 0.9f, 0f), Color.gray, PubF.gDefaultColor, 4);
			// Cleared like the rows, so the confirm rectangle is empty for as long as the button
			// is greyed out.
			ButNewHospital_Confirm = new Rect(0f, 0f, 0f, 0f);
		}
	}
}
