/*
 * Shows a daily login reward popup with seven day panels and VIP tabs. Start_DailyGift loads its
 * textures, lays out the tab rects and sets the flags. Draw_DailyGift is then called every frame:
 * it draws the panels, rebuilds the close button rect and, unless a network process or message box
 * is up, runs MouseMove, MouseDown and MouseUp in that order, because the latter two read the
 * event the first captures. A close request is acted on at the end of the same Draw call, which
 * hides the popup and unloads its textures. CalPayPer separately reports progress toward the next
 * VIP tier.
 */
using UnityEngine;

public class DailyGiftF : MonoBehaviour
{

	/// <summary>
	/// Seven tab rects laid out by Start_DailyGift 50 units apart from x 408, so tab 6 starts at
	/// 708; a tapped tab's index becomes gDailyGift_SelectVIP.
	/// </summary>
	public static Rect[] ButVIP = new Rect[7];

	public static bool gShowDailyGift;

	/// <summary>
	/// Set by the close button; Draw_DailyGift acts on it after input handling.
	/// </summary>
	public static bool gCloseDailyGift;

	/// <summary>
	/// Rebuilt on every draw from the close icon's position, so it is only valid after the first
	/// draw.
	/// </summary>
	public static Rect ButDailyGiftBack;

	/// <summary>
	/// Per-tab pressed flags, recomputed by MouseDown each frame.
	/// </summary>
	public static bool[] gMDVIP = new bool[7];

	public static Rect ButVIPGift;

	/// <summary>
	/// When true, tab taps are ignored and today's stamp is drawn with the overload that takes
	/// elapsed time.
	/// </summary>
	public static bool gDailyGift_GetGift;

	public static int gDailyGift_SelectVIP;

	public static Texture2D TexSH_get_stamp;

	public static Texture2D TexMA_login_reward_calcium;

	public static Texture2D TexMA_login_reward_electrolyte;

	public static Texture2D TexMA_login_reward_amino_acid;

	public static Texture2D TexMA_login_reward_teaser;

	public static Texture2D TexMA_login_reward_bg;

	public static Texture2D TexMA_login_reward_name;

	/// <summary>
	/// Last pointer position from whichever of MouseMove, MouseDown or MouseUp ran most recently,
	/// with (-1,-1) when there was no event.
	/// </summary>
	public static Vector2 lPressPos;

	/// <summary>
	/// Set once a release has been handled, so later checks in MouseUp skip it.
	/// </summary>
	public static bool isPress;

	public static bool gMDDailyGiftBack;

	public static bool gMDVIPGift;

	public static void Start_DailyGift(bool lGetGift)
	{
		int i = 0;
		// Textures are loaded each time the popup opens, because closing unloads them.
		LoadPublicTexture();
		for (i = 0; i < ButVIP.Length; i++)
		{
			Rect tRect;
			tRect = ButVIP[i];
			// Positions pass through the PubF scaling helpers; before scaling, i=2 gives a tab at
			// x 508 that is 46 wide.
			tRect = new Rect(PubF.ALeft(408 + i * 50), PubF.ATop(56), PubF.AWidth(46), PubF.AHeight(36));
			ButVIP[i] = tRect;
		}
		gDailyGift_GetGift = lGetGift;
		// The selected tab starts at the user's own VIP level.
		gDailyGift_SelectVIP = PubF.gUserVIP;
		gCloseDailyGift = false;
		gShowDailyGift = true;
	}

	public static void Draw_DailyGift(float lTimeElapsed)
	{
		if (gShowDailyGift)
		{
			DrawF.Draw_Dark_BG();
			DrawF.DrawSimpleTexture(TexMA_login_reward_bg, 140, 10);
			DrawF.DrawSimpleTexture(TexMA_login_reward_name, 510, 12);
			// x and y hold the panel origin, matching the background. z and w hold the close icon
			// position, which is used both to draw the icon and to build its hit rect.
			Vector4 tPub;
			tPub = new Vector4(140, 10, 0, 0);
			tPub.z = 1109;
			tPub.w = 34;
			DrawF.DrawSimpleTexture(PubF.Texbox_exit[3], (int)tPub.z, (int)tPub.w);
			ButDailyGiftBack = PubF.ARect((int)tPub.z, (int)tPub.w, 46, 46);
			// Days 1 to 4 form the top row, 244 apart. Days 5 to 7 sit 300 lower and are shifted
			// by 122, half a step, so the row of three is centered under the row of four.
			Draw_EachDay((int)(tPub.x + 16), (int)(tPub.y + 60), 1);
			Draw_EachDay((int)(tPub.x + 260), (int)(tPub.y + 60), 2);
			Draw_EachDay((int)(tPub.x + 504), (int)(tPub.y + 60), 3);
			Draw_EachDay((int)(tPub.x + 748), (int)(tPub.y + 60), 4);
			Draw_EachDay((int)(tPub.x + 138), (int)(tPub.y + 360), 5);
			Draw_EachDay((int)(tPub.x + 382), (int)(tPub.y + 360), 6);
			Draw_EachDay((int)(tPub.x + 626), (int)(tPub.y + 360), 7);
			// While a network process or message box is shown, input is skipped but drawing
			// continues.
			if (NetProcessF.gNetProcessStart || MsgBoxF.gShowMsgBox)
			{
			}
			else
			{
				MouseMove();
				MouseDown();
				MouseUp();
			}
			// This is checked after input, so a close tap hides the popup in the same frame.
			if (gCloseDailyGift)
			{
				gShowDailyGift = false;
				ClearPublicTexture();
			}
		}
	}

	public static void Draw_EachDay(int lLeft, int lTop, int lDay)
	{
		int tNum = 0;
		int tIconTop = 0;
		// Each day's entry in PubF.gVIPGift is read with the separator "~" into PubF.gArr.
		// Positions 0 to 11 give twelve counts, each tied to a fixed reward type below.
		PubF.gArr = PubF.getData2(PubF.gVIPGift[lDay], "~");
		tNum = 0;
		int tVIP0 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP1 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP2 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP3 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP4 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP5 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP6 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP7 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP8 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP9 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP10 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		int tVIP11 = (int)PubF.ArrayNum(PubF.gArr, tNum);
		tNum++;
		DrawF.DrawText(TxtF.DailyBonus_Day[lDay], lLeft, lTop + 282, 235, 50, new Vector3(1, 1, 0), Color.white, PubF.gDefaultColor, 4);
		// Rows stack downward 80 apart, starting 80 below lTop, and only nonzero rewards take a
		// row; three rewards land at 80, 160 and 240.
		tIconTop = 80;
		if (tVIP0 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_coin, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.User_Credits, lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP0), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP1 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_diamond, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.User_Coin, lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP1), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP2 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_ganoderma, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.TrainingNew_Eat[3], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP2), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP3 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_apple_vinegar, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.TrainingNew_Eat[4], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP3), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP4 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_vitamin, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.TrainingNew_Eat[5], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP4), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP5 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_recover_cure, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.RecoverAP_Name, lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP5), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP6 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_calcium, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.Horse_Item[1], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP6), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP7 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_electrolyte, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.Horse_Item[2], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP7), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP8 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_amino_acid, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.Horse_Item[3], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP8), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP9 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_teaser, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.Horse_Item[4], lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP9), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP10 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_rider_ticket, lLeft + 20, lTop + tIconTop, 70, 70);
			DrawF.DrawText(TxtF.User_JockeyCoupon, lLeft + 95, lTop + tIconTop, 120, 40, new Vector3(0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			PubF.DrawNumber("x " + PubF.CStr(tVIP10), lLeft + 100, lTop + tIconTop + 30, 120, 40, 3, Color.yellow);
			tIconTop += 80;
		}
		if (tVIP11 > 0)
		{
			DrawF.DrawSimpleTexture(PubF.TexMA_login_reward_horse, lLeft + 20, lTop + tIconTop, 70, 70);
			// For the horse reward, a count of 6 chooses one text pair and any other positive
			// count chooses the other. This reward does not advance the row.
			if (tVIP11 == 6)
			{
				DrawF.DrawText(TxtF.Shop_PaymentHorse6Born0_1, lLeft + 95, lTop + tIconTop + 10, 120, 30, new Vector3(0.8f, 0.8f, 0), Color.yellow, PubF.gDefaultColor, 3, true);
				DrawF.DrawText(TxtF.Shop_PaymentHorse6Born0_2, lLeft + 95, lTop + tIconTop + 30, 120, 30, new Vector3(0.8f, 0.8f, 0), Color.yellow, PubF.gDefaultColor, 3, true);
			}
			else
			{
				DrawF.DrawText(TxtF.Shop_PaymentHorse5Born0_1, lLeft + 95, lTop + tIconTop + 10, 120, 30, new Vector3(0.8f, 0.8f, 0), Color.yellow, PubF.gDefaultColor, 3, true);
				DrawF.DrawText(TxtF.Shop_PaymentHorse5Born0_2, lLeft + 95, lTop + tIconTop + 30, 120, 30, new Vector3(0.8f, 0.8f, 0), Color.yellow, PubF.gDefaultColor, 3, true);
			}
		}
		// Days up to the user's login gift count get a stamp. While a gift is being granted, the
		// current day's stamp uses the overload that takes elapsed time.
		if (PubF.gUserLoginGift >= lDay)
		{
			if (gDailyGift_GetGift && PubF.gUserLoginGift == lDay)
			{
				DrawF.DrawSimpleTexture(TexSH_get_stamp, lLeft + 110, lTop + 170, 120, 100, false, PubF.gTimeElapsed, 1);
			}
			else
			{
				DrawF.DrawSimpleTexture(TexSH_get_stamp, lLeft + 110, lTop + 170, 120, 100);
			}
		}
	}

	/// <summary>
	/// Checks run in this order: tabs, gift button, close button, then the water effect. The first
	/// hit sets isPress, so the later checks are skipped.
	/// </summary>
	public static void MouseUp()
	{
		if (gShowDailyGift)
		{
			int i;
			lPressPos = ControlF.MouseUpEvent();
			isPress = false;
			if (gDailyGift_GetGift == false)
			{
				if (isPress == false)
				{
					// Tabs are selectable only when no gift is being granted, and the break keeps
					// the first matching tab.
					for (i = 0; i < ButVIP.Length; i++)
					{
						if (ControlF.isMouseUp(ButVIP[i], lPressPos.x, lPressPos.y) == true)
						{
							gDailyGift_SelectVIP = i;
							SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
							isPress = true;
							break;
						}
					}
				}
			}
			if (isPress == false)
			{
				if (ControlF.isMouseUp(ButVIPGift, lPressPos.x, lPressPos.y) == true)
				{
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
			if (isPress == false)
			{
				if (ControlF.isMouseUp(ButDailyGiftBack, lPressPos.x, lPressPos.y) == true)
				{
					gCloseDailyGift = true;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					isPress = true;
				}
			}
		}
		// If nothing took the release, a release inside PubF.ButWater records the release point
		// and sets gWaterInterval to 250.
		if (isPress == false)
		{
			if (ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y) == true)
			{
				PubF.gWaterInterval = 250;
				PubF.gWaterLeft = (int)lPressPos.x;
				PubF.gWaterTop = (int)lPressPos.y;
				isPress = true;
			}
		}
	}

	public static void MouseDown()
	{
		if (gShowDailyGift)
		{
			int i;
			lPressPos = ControlF.MouseDownEvent();
			for (i = 0; i < gMDVIP.Length; i++)
			{
				gMDVIP[i] = false;
			}
			// The flags are recomputed from scratch each frame, so a flag is true only while the
			// press lies inside its rect.
			for (i = 0; i < gMDVIP.Length; i++)
			{
				gMDVIP[i] = ControlF.isMouseDown(ButVIP[i], lPressPos.x, lPressPos.y);
			}
			gMDVIPGift = ControlF.isMouseDown(ButVIPGift, lPressPos.x, lPressPos.y);
			gMDDailyGiftBack = ControlF.isMouseDown(ButDailyGiftBack, lPressPos.x, lPressPos.y);
		}
	}

	public static void MouseMove()
	{
		if (gShowDailyGift)
		{
			// This consumes ControlF.gMouseMove, so the move event is read at most once until that
			// flag is set true again.
			if (ControlF.gMouseMove)
			{
				lPressPos = ControlF.MouseMoveEvent();
				ControlF.gMouseMove = false;
			}
		}
	}

	public static void LoadPublicTexture()
	{
		TexSH_get_stamp = (Texture2D)PubF.LoadTextureFromRes(TexSH_get_stamp, "SH_get_stamp");
		TexMA_login_reward_bg = (Texture2D)PubF.LoadTextureFromRes(TexMA_login_reward_bg, "MA_login_reward_bg");
		// The name texture's resource name has PubF.gLangStr appended.
		TexMA_login_reward_name = (Texture2D)PubF.LoadTextureFromRes(TexMA_login_reward_name, "MA_login_reward_name" + PubF.gLangStr);
	}

	public static void ClearPublicTexture()
	{
		Debug.Log("DailyGiftF.ClearPublicTexture");
		// Unloading and nulling the textures makes LoadPublicTexture reload them on the next open.
		Resources.UnloadAsset(TexSH_get_stamp);
		Resources.UnloadAsset(TexMA_login_reward_bg);
		Resources.UnloadAsset(TexMA_login_reward_name);
		TexSH_get_stamp = null;
		TexMA_login_reward_bg = null;
		TexMA_login_reward_name = null;
	}

	/// <summary>
	/// Returns percent progress from the user's current VIP threshold to the next, rounded to two
	/// decimals by PubF.Round and clamped to 0 to 100. It stays 0 at VIP 6, the top tier, or when
	/// there is no payment.
	/// </summary>
	public static float CalPayPer()
	{
		float tPer = 0;
		// Tier thresholds, indexed by VIP level.
		float[] tArr = new float[7];
		tArr[0] = 0;
		tArr[1] = 0.99f;
		tArr[2] = 19.99f;
		tArr[3] = 99f;
		tArr[4] = 999f;
		tArr[5] = 1999f;
		tArr[6] = 2999f;
		if (PubF.gUserVIP < tArr.Length - 1 && PubF.gUserPayAmount > 0 && tArr[(PubF.gUserVIP + 1)] > 0)
		{
			// For VIP 1 with a payment of 10: (10 − 0.99) / (19.99 − 0.99) × 100 = 47.42.
			tPer = PubF.Round((PubF.gUserPayAmount - tArr[PubF.gUserVIP]) / (tArr[(PubF.gUserVIP + 1)] - tArr[PubF.gUserVIP]) * 100f, 2);
			if (tPer < 0)
			{
				tPer = 0;
			}
			else
			{
				if (tPer > 100)
				{
					tPer = 100;
				}
			}
		}
		return tPer;
	}

	public virtual void Main()
	{
	}

}
