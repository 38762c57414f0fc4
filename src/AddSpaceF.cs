/*
 * Shows the offer box for more horse space and handles its clicks. Start_HorseAddSpace opens the
 * box. Draw_HorseAddSpace runs each frame: it redraws the box and stores where the close, plan and
 * ranch buttons now sit. It then runs MouseDown and MouseUp on those stored button positions, but
 * only while no request is under way and no message box is open. A reply either asks RanchF for a
 * plan, starts the ranch request, or raises the close flag, which hides the box at the end of that
 * draw.
 */
using System;
using UnityEngine;

/// <summary>
/// Offer of more space, opened by the ranch when a horse is moved to a full stable: three stable
/// plans at the prices gHorseAddSpace_Plan1..3 (H04, sent through RanchF.PrepareHorseAddSpace) and
/// one more ranch place at gRanchAddSpaceCoin (B11). A reply closes it through gCloseAddSpace.
/// </summary>
[Serializable]
public class AddSpaceF : MonoBehaviour
{
	[NonSerialized]
	public static bool gShowAddSpace = false;
	[NonSerialized]
	public static bool gCloseAddSpace = false;
	[NonSerialized]
	public static Vector2 lPressPos = default(Vector2);
	[NonSerialized]
	public static bool isPress = false;
	[NonSerialized]
	public static Rect ButAddSpaceClose = default(Rect);
	[NonSerialized]
	public static Rect[] ButHorseAddSpacePlan = new Rect[4];
	/// <summary>
	/// Slot 0 here and in ButHorseAddSpacePlan goes unused, so slots 1..3 match the plan numbers
	/// passed on.
	/// </summary>
	[NonSerialized]
	public static bool[] gMDHorseAddSpacePlan = new bool[4];
	[NonSerialized]
	public static Rect ButRanchAddSpace = default(Rect);
	[NonSerialized]
	public static bool gMDRanchAddSpace = false;

	public static void Start_HorseAddSpace()
	{
		// Clearing the flag first matters because a close left over from the last showing would
		// otherwise hide the box on its first draw.
		gCloseAddSpace = false;
		gShowAddSpace = true;
	}

	public static void Draw_HorseAddSpace()
	{
		if (gShowAddSpace == true)
		{
			DrawF.Draw_Dark_BG();
			Vector4 lRect = DrawF.Draw_NewBox(1, 700, 380, true, TxtF.getMsg("Horse_Full", PubF.CStr(PubF.gMaxHorse)));
			ButAddSpaceClose = PubF.ARect((int)lRect.z, (int)lRect.w, 46, 46);
			int lLeft = (int)(lRect.x + 40f);
			int lTop = (int)(lRect.y + 80f);
			// Stable: its count, then one button a plan with the plan's price.
			DrawF.DrawSimpleTexture(PubF.TexPT_number_horse_tag_race, lLeft, lTop);
			PubF.DrawNumber(PubF.CStr(PubF.gHorse) + "/" + PubF.CStr(PubF.gMaxHorse), lLeft + 60, lTop + 6, 104, 30, 4, Color.white);
			ButHorseAddSpacePlan[1] = DrawF.Draw_NewButtonDown(12, lLeft, lTop + 50, 190, PubF.gHorseAddSpace_Plan1, gMDHorseAddSpacePlan[1]);
			// Plan buttons are 190 wide with a 20 gap, so the three sit at lLeft, lLeft + 210 and
			// lLeft + 420.
			ButHorseAddSpacePlan[2] = DrawF.Draw_NewButtonDown(12, lLeft + 210, lTop + 50, 190, PubF.gHorseAddSpace_Plan2, gMDHorseAddSpacePlan[2]);
			ButHorseAddSpacePlan[3] = DrawF.Draw_NewButtonDown(12, lLeft + 420, lTop + 50, 190, PubF.gHorseAddSpace_Plan3, gMDHorseAddSpacePlan[3]);
			// Ranch: its count and the price of one more place.
			DrawF.DrawSimpleTexture(PubF.TexPT_number_horse_tag, lLeft, lTop + 150);
			PubF.DrawNumber(PubF.CStr(PubF.gRanchHorse) + "/" + PubF.CStr(PubF.gMaxRanchHorse), lLeft + 60, lTop + 156, 104, 30, 4, Color.white);
			ButRanchAddSpace = DrawF.Draw_NewButtonDown(12, lLeft, lTop + 200, 190, PubF.gRanchAddSpaceCoin, gMDRanchAddSpace);
			if (NetProcessF.gNetProcessStart != true && MsgBoxF.gShowMsgBox != true)
			{
				MouseDown();
				MouseUp();
			}
			if (gCloseAddSpace == true)
			{
				// The box is still drawn in this frame and is gone from the next.
				gShowAddSpace = false;
			}
		}
	}

	public static void MouseUp()
	{
		lPressPos = ControlF.MouseUpEvent();
		// isPress lets only the first button under the release act.
		isPress = false;
		for (int lPlan = 1; lPlan <= 3; lPlan++)
		{
			if (!isPress && ControlF.isMouseUp(ButHorseAddSpacePlan[lPlan], lPressPos.x, lPressPos.y))
			{
				UnityEngine.Object.FindObjectOfType<RanchF>().PrepareHorseAddSpace(lPlan);
				SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		if (!isPress && ControlF.isMouseUp(ButRanchAddSpace, lPressPos.x, lPressPos.y))
		{
			// For example, with 50 coins and a price of 100, the owner gets the no-coin message
			// with 50 in it; the coin sound plays in either case.
			if (PubF.gCoin < PubF.gRanchAddSpaceCoin)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
			}
			else
			{
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "B11";
			}
			SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
			isPress = true;
		}
		if (!isPress && ControlF.isMouseUp(ButAddSpaceClose, lPressPos.x, lPressPos.y))
		{
			gCloseAddSpace = true;
			SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
			isPress = true;
		}
	}

	public static void MouseDown()
	{
		lPressPos = ControlF.MouseDownEvent();
		for (int lPlan = 1; lPlan <= 3; lPlan++)
		{
			gMDHorseAddSpacePlan[lPlan] = ControlF.isMouseDown(ButHorseAddSpacePlan[lPlan], lPressPos.x, lPressPos.y);
		}
		// These pressed flags only change how the buttons look on the next draw.
		gMDRanchAddSpace = ControlF.isMouseDown(ButRanchAddSpace, lPressPos.x, lPressPos.y);
	}
}
