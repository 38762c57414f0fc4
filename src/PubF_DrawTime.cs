using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class PubF : MonoBehaviour
{
	/// <summary>
	/// Draws the top bar at fixed screen positions. Weather and race data come from RaceF's
	/// current-race tables when lRaceCardType is 1, and from the boxed gRAW_ lists indexed by
	/// lRacNo when it is 2. lDisplayType picks the horse counter: 1 ranch, 2 or 3 race selection, 4
	/// mating; other values show none.
	/// </summary>
	public static void Draw_TopBar(int lDisplayType, bool lDisplayCurRace, int lRaceCardType, int lGroup, int lRacNo, bool lAddButton = true)
	{
		// Stays 0 for any card type other than 1 or 2, so neither a weather icon nor a weather
		// label is drawn further down.
		int weather = 0;
		if (lRaceCardType == 1)
		{
			weather = RaceF.gRaceWeather;
		}
		else if (lRaceCardType == 2)
		{
			weather = RuntimeServices.UnboxInt32(RaceF.gRAW_Weather[lRacNo]);
		}
		DrawF.DrawSimpleTexture(TexPT_bar_top, 0, 0);
		DrawF.DrawSimpleTexture(TexPT_bar_top_energy, 743, 0);
		// Built as "current/max" text, which DrawNumber draws with digit and stroke glyphs, so
		// only characters it knows appear.
		DrawNumber(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CStr(getCurActionPoint()), "/"), CStr(gMaxActionPoint)), 775, 6, 90, 30, 4, Color.yellow);
		if (lAddButton)
		{
			DrawF.DrawSimpleTexture(TexPT_bar_top_add_btn, 868, 10, 30, 30);
		}
		DrawF.DrawSimpleTexture(TexPT_bar_top_diamond, 895, 0);
		DrawNumber(CStr(gCoin), 945, 6, 55, 30, 4, Color.yellow);
		if (lAddButton)
		{
			DrawF.DrawSimpleTexture(TexPT_bar_top_add_btn, 1002, 10, 30, 30);
		}
		DrawF.DrawSimpleTexture(TexPT_bar_top_coin, 1030, 0);
		DrawNumber(CStr(gCredits), 1072, 6, 81, 30, 4, Color.yellow);
		if (lAddButton)
		{
			DrawF.DrawSimpleTexture(TexPT_bar_top_add_btn, 1152, 10, 30, 30);
		}
		if (lDisplayType == 1)
		{
			DrawF.DrawSimpleTexture(TexPT_number_horse_tag, 567, 0);
			DrawNumber(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CStr(gRanchHorse), "/"), CStr(gMaxRanchHorse)), 625, 6, 104, 30, 4, Color.white);
		}
		else if (lDisplayType == 2 || lDisplayType == 3)
		{
			DrawF.DrawSimpleTexture(TexPT_number_horse_tag_race, 606, 0);
			// The total shown is gHORID.length - 1, so slot 0 is not counted: with 6 entries the
			// tag reads "n/5", and with one entry or fewer no counter is drawn.
			if (gHORID.length > 1)
			{
				DrawNumber(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CStr(MainScrF.gSelectHorseNo), "/"), CStr(gHORID.length - 1)), 662, 6, 70, 30, 4, Color.white);
			}
		}
		else if (lDisplayType == 4)
		{
			DrawF.DrawSimpleTexture(TexPT_number_horse_tag_mating, 567, 0);
			DrawNumber(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CStr(gBornHorse), "/"), CStr(gMaxBornHorse)), 625, 6, 104, 30, 4, Color.white);
		}
		// Called on every top-bar draw, before the countdown below reads RaceF.gRaceStartTimeCur.
		RaceF.getCurRaceInfo();
		DateTime curTime;
		if (lRaceCardType == 1 && lDisplayCurRace)
		{
			// Device time shifted by the server offset, so the countdown is measured on the
			// server's clock.
			curTime = getCurDateTime(DateTime.Now);
			gRaceRemindSec = (int)DrawRemindTime(curTime, RaceF.gRaceStartTimeCur, -12, 8, false);
			// Inside the 29–31 second window, gLast5SoundInterval adds up gTimeElapsed. Each time
			// it reaches 2000, the sound plays and 2000 is subtracted, keeping the remainder: 1990
			// plus 16 plays once and leaves 6. The counter is not reset here when the window is
			// left.
			if (gRaceRemindSec >= 29 && gRaceRemindSec <= 31)
			{
				gLast5SoundInterval += gTimeElapsed;
				if (!(gLast5SoundInterval < 2000))
				{
					gLast5SoundInterval -= 2000;
					SoundF.SoundPlay(0, SoundF.AudLast5Sec, 0.04f, false);
				}
			}
		}
		else
		{
			// gRaceRemindSec is left unchanged on this path, and the returned seconds are dropped.
			DrawRemindTime(DateTime.Now, DateTime.Now, -12, 8, false);
		}
		int raceInt = 0;
		int raceClass = 0;
		string raceDesc = string.Empty;
		if (lRaceCardType == 1)
		{
			DrawNumber(CStr(lRacNo), 59, 6, 30, 30, 4, Color.white);
			raceInt = RaceF.gRaceInt[lGroup, lRacNo];
			raceClass = RaceF.gRaceClass[lGroup, lRacNo];
		}
		else if (lRaceCardType == 2)
		{
			// For card type 2 the number shown comes from gRAW_No; lRacNo is only the list index.
			DrawNumber(CStr(RaceF.gRAW_No[lRacNo]), 59, 6, 30, 30, 4, Color.white);
			raceInt = RuntimeServices.UnboxInt32(RaceF.gRAW_Int[lRacNo]);
			raceClass = RuntimeServices.UnboxInt32(RaceF.gRAW_Class[lRacNo]);
			object descObj = RaceF.gRAW_Desc[lRacNo];
			// The description may be stored as a non-string object, so it is coerced before the
			// cast.
			if (!(descObj is string))
			{
				descObj = RuntimeServices.Coerce(descObj, typeof(string));
			}
			raceDesc = (string)descObj;
		}
		// raceInt 1 takes priority over any class. Classes 8, 7 and 6 give the GI, GII and GIII
		// icons, and other classes draw no icon.
		if (raceInt == 1)
		{
			DrawF.DrawSimpleTexture(TexPT_icon_GIint, 90, 2, 50, 34);
		}
		else if (raceClass == 8)
		{
			DrawF.DrawSimpleTexture(TexPT_icon_GI, 90, 2, 50, 34);
		}
		else if (raceClass == 7)
		{
			DrawF.DrawSimpleTexture(TexPT_icon_GII, 90, 2, 50, 34);
		}
		else if (raceClass == 6)
		{
			DrawF.DrawSimpleTexture(TexPT_icon_GIII, 90, 2, 50, 34);
		}
		if (lRaceCardType == 1)
		{
			Draw_RaceName(lGroup, lRacNo, 147, 7, false);
		}
		else
		{
			// raceDesc is still empty when the card type is neither 1 nor 2, so the text drawn
			// here is empty.
			DrawF.DrawText(raceDesc, 147, 0, 254, 40, new Vector3(0.9f, 0.9f, 0), Color.white, gDefaultColor, 3);
		}
		DrawF.DrawSimpleTexture(TexPT_info_tag_weather, 430, 0);
		// Weather values 1 and 2 share an icon. The label below indexes TxtF.Weather_Str with the
		// weather value directly and is drawn only for 1 to 4.
		if (weather == 1 || weather == 2)
		{
			DrawF.DrawSimpleTexture(TexPT_info_tag_weather_1, 433, 2);
		}
		else if (weather == 3)
		{
			DrawF.DrawSimpleTexture(TexPT_info_tag_weather_2, 433, 2);
		}
		else if (weather == 4)
		{
			DrawF.DrawSimpleTexture(TexPT_info_tag_weather_3, 433, 2);
		}
		if (weather >= 1 && weather <= 4)
		{
			DrawF.DrawText(TxtF.Weather_Str[weather], 473, 3, 80, 34, new Vector3(0.75f, 0.8f, 0), Color.white, gDefaultColor, 4);
		}
	}

	/// <summary>
	/// Type 1 draws a horizontal rule lWidthHeight wide and 1 high; any other type draws a vertical
	/// rule 1 wide and lWidthHeight high.
	/// </summary>
	public static void Draw_Line(int lType, int lLeft, int lTop, int lWidthHeight, bool lScroll = true)
	{
		if (lType == 1)
		{
			DrawF.DrawSimpleTexture(TexMA_box_leather_inside_separate, lLeft, lTop, lWidthHeight, 1, lScroll);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexMA_box_leather_inside_separate_2, lLeft, lTop, 1, lWidthHeight, lScroll);
		}
	}

	// The horse's stars: lGrade full stars (orange for a bred horse), a half star from 50% to the next.
	public static void DrawHorseStar(int lBorn, int lGrade, int lGradePer, int lLeft, int lTop, bool lScroll = true)
	{
		Texture2D lStar = (lBorn > 0) ? TexPT_BigorangeStar : TexPT_Bigstar;
		// Full stars sit side by side, spaced by the star texture's width; a grade of 0 or less
		// draws none.
		for (int i = 0; i < lGrade; i++)
		{
			DrawF.DrawSimpleTexture(lStar, lLeft + i * lStar.width, lTop, lScroll);
		}
		if (lGradePer >= 50)
		{
			// The half star goes just after the last full star and uses the same texture whether
			// the horse is bred or not.
			DrawF.DrawSimpleTexture(TexBN_horse_star_mating_half_2, lLeft + lGrade * lStar.width, lTop, lScroll);
		}
	}

	// A sortable column heading: the arrow of the current order, and the heading's rect to press.
	public static Rect DrawNewSimpleSortArrow(int lLeft, int lTop, int lWidth, int lHeight, bool lAscending, bool lDescending)
	{
		// The arrow is right-aligned in the heading and centred vertically with integer division.
		// Ascending wins if both flags are set, and with neither set only the arrow background
		// shows.
		int lArrowLeft = lLeft + lWidth - TexBR_arrow_bg.width;
		DrawF.DrawSimpleTexture(TexBR_arrow_bg, lArrowLeft, lTop + (lHeight - TexBR_arrow_bg.height) / 2);
		if (lAscending)
			DrawF.DrawSimpleTexture(TexBR_arrow_up, lArrowLeft, lTop + (lHeight - TexBR_arrow_up.height) / 2);
		else if (lDescending)
			DrawF.DrawSimpleTexture(TexBR_arrow_down, lArrowLeft, lTop + (lHeight - TexBR_arrow_down.height) / 2);
		return ARect(lLeft, lTop, lWidth, lHeight);
	}

	public static void DrawHeader(string lTitle, bool lScrollBar, Color lDefaultColor, int lCurPage, int lMaxPage)
	{
		// Uses alignment 4 when none is given.
		DrawHeader(lTitle, lScrollBar, lDefaultColor, lCurPage, lMaxPage, 4);
	}

	public static void DrawHeader(string lTitle, bool lScrollBar, Color lDefaultColor, int lCurPage, int lMaxPage, int lAlignment)
	{
		// Alignment 3 puts the box at the very top; any other alignment puts it 60 down.
		int top = 60;
		if (lAlignment == 3)
		{
			top = 0;
		}
		DrawF.Draw_NewBox(1, top, 70, 1050, 620, false, lTitle, lAlignment);
	}

	/// <summary>
	/// Runs up to three touch ripples at once in round-robin slots. A positive gWaterInterval
	/// starts a new ripple with that duration. Every call counts each live ripple down by
	/// lTimeElapsed and draws the frame for the time left.
	/// </summary>
	public static void Draw_Water(float lTimeElapsed)
	{
		if (gWaterInterval > 0)
		{
			// Slots cycle 0, 1, 2, 0, so a fourth touch while three ripples still run replaces the
			// earliest-started one.
			gWaterCurNo++;
			if (gWaterCurNo > 2)
			{
				gWaterCurNo = 0;
			}
			gWaterCurInterval[gWaterCurNo] = gWaterInterval;
			// Converts the touch from device pixels into gScreenWidth/gScreenHeight layout units.
			// With a 2560-wide screen and a 1280 layout, a touch at x 1000 is stored as 500.
			gWaterCurLeft[gWaterCurNo] = (int)(gWaterLeft * (gScreenWidth * 1f) / Screen.width);
			gWaterCurTop[gWaterCurNo] = (int)(gWaterTop * (gScreenHeight * 1f) / Screen.height);
			// Cleared so that one trigger starts only one ripple.
			gWaterInterval = 0;
		}
		// Skips the loop when all three slots are idle.
		if (!(gWaterCurInterval[0] <= 0) || !(gWaterCurInterval[1] <= 0) || !(gWaterCurInterval[2] <= 0))
		{
			int lSlot = 0;
			while (lSlot < Extensions.get_length(gWaterCurInterval))
			{
				if (!(gWaterCurInterval[lSlot] <= 0))
				{
					// The count-down happens before the frame is chosen. A slot that falls to 0 or
					// below in this call still draws its last frame once, then is idle from the
					// next call.
					gWaterCurInterval[lSlot] = gWaterCurInterval[lSlot] - lTimeElapsed;
					// The frame depends on time left: above 200 frame 1, above 150 frame 2, above
					// 100 frame 3, above 50 frame 4, else frame 5. A slot started at 300 with 180
					// left shows frame 2. Each frame is drawn twice, 97 up and left of the touch,
					// and frame 0 of the array is not used here.
					if (!(gWaterCurInterval[lSlot] <= 200))
					{
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[1], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[1], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
					}
					else if (!(gWaterCurInterval[lSlot] <= 150))
					{
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[2], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[2], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
					}
					else if (!(gWaterCurInterval[lSlot] <= 100))
					{
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[3], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[3], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
					}
					else if (!(gWaterCurInterval[lSlot] <= 50))
					{
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[4], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[4], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
					}
					else
					{
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[5], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
						DrawF.DrawSimpleTexture(TexPT_touch_ripple[5], gWaterCurLeft[lSlot] - 97, gWaterCurTop[lSlot] - 97);
					}
				}
				lSlot++;
			}
		}
	}

	public static DateTime getCurDateTime(DateTime lLocationDate)
	{
		// Adds NetProcessF.gServerDiffSec seconds to the given local time; ServerToClientDate
		// below applies the opposite shift.
		return lLocationDate.AddSeconds(NetProcessF.gServerDiffSec);
	}

	public static string ServerToClientDate(string lDateTime)
	{
		// Round-trips through StrToDate and DateToStr, so the input must be in a form StrToDate
		// reads, and the result comes back in DateToStr's form.
		return DateToStr(StrToDate(lDateTime).AddSeconds(NetProcessF.gServerDiffSec * -1));
	}

	public static string TimeToRemindTime(string lDateTime)
	{
		string result = string.Empty;
		DateTime emptyNow = default(DateTime);
		DateTime now = emptyNow;
		DateTime emptyDate = default(DateTime);
		DateTime date = emptyDate;
		now = getCurDateTime(DateTime.Now);
		date = StrToDate(lDateTime);
		// Seconds since the given server time, measured against server-adjusted now; a time in the
		// future gives a negative count.
		double lElapsedSec = (now - date).TotalSeconds;
		// Whole seconds are taken first, so the bands below leave no gaps, such as between 59 and
		// 60.
		lElapsedSec = Int(lElapsedSec);
		// Bands are 1–59 in seconds, 60–3599 in whole minutes, 3600–86399 in whole hours, and
		// 86400 and up in whole days; 7300 gives "2" plus Mail_Hrs. Zero or negative gives an
		// empty string.
		if (!(lElapsedSec <= 0) && !(lElapsedSec > 59.0))
		{
			result = RuntimeServices.op_Addition(CStr(lElapsedSec), TxtF.Mail_Sec);
		}
		else if (!(lElapsedSec < 60.0) && !(lElapsedSec > 3599.0))
		{
			result = RuntimeServices.op_Addition(CStr(Int(lElapsedSec / 60.0)), TxtF.Mail_Min);
		}
		else if (!(lElapsedSec < 3600.0) && !(lElapsedSec > 86399.0))
		{
			result = RuntimeServices.op_Addition(CStr(Int(lElapsedSec / 3600.0)), TxtF.Mail_Hrs);
		}
		else if (!(lElapsedSec < 86400.0))
		{
			result = RuntimeServices.op_Addition(CStr(Int(lElapsedSec / 86400.0)), TxtF.Mail_Day);
		}
		else
		{
			result = string.Empty;
		}
		return result;
	}

	/// <summary>
	/// Draws the time from lFromTime to lToTime as minutes, a dot and two second digits using digit
	/// textures. It returns the seconds used, clamped at 0, so a past lToTime shows no time left.
	/// </summary>
	public static long DrawRemindTime(DateTime lFromTime, DateTime lToTime, int lLeft, int lTop, bool lScroll)
	{
		long lRemainSec = DateBetweenToSecond(lFromTime, lToTime);
		int lMinutes = 0;
		if (lRemainSec < 0)
		{
			lRemainSec = 0L;
		}
		lMinutes = (int)Int(lRemainSec / 60.0);
		// Two minute digits are drawn only from 10 minutes up. Below that, one digit sits at lLeft
		// + 15 so the seconds stay in place; 754 seconds draws 1, 2, dot, 3, 4.
		if (lMinutes >= 10)
		{
			DrawF.DrawSimpleTexture(TexDigit((int)Int(lMinutes / 10.0)), lLeft, lTop, lScroll);
			DrawF.DrawSimpleTexture(TexDigit((int)Int(lMinutes % 10)), lLeft + 15, lTop, lScroll);
		}
		else if (lRemainSec > 0 && lRemainSec < 30)
		{
			// Under 30 seconds left, the minute digit goes through the overload that also takes
			// gTimeElapsed and 1.
			DrawF.DrawSimpleTexture(TexDigit((int)Int(lMinutes)), lLeft + 15, lTop, lScroll, gTimeElapsed, 1);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexDigit((int)Int(lMinutes)), lLeft + 15, lTop, lScroll);
		}
		// The same under-30 test picks that overload for the dot and both second digits as well.
		if (lRemainSec > 0 && lRemainSec < 30)
		{
			DrawF.DrawSimpleTexture(TexPT_digi_dot, lLeft + 31, lTop + 4, lScroll, gTimeElapsed, 1);
			// The tens digit of the seconds comes from "0" + (lRemainSec % 60): the last two characters
			// are taken and then the first of them, so 7 gives "07" and then "0", and 42 gives
			// "042", then "42", then "4".
			DrawF.DrawSimpleTexture(TexDigit((int)Val(Left(Right(RuntimeServices.op_Addition("0", CStr(lRemainSec % 60)), 2), 1))), lLeft + 36, lTop, lScroll, gTimeElapsed, 1);
			// The units digit is the last character of the seconds.
			DrawF.DrawSimpleTexture(TexDigit((int)Val(Right(CStr(lRemainSec % 60), 1))), lLeft + 51, lTop, lScroll, gTimeElapsed, 1);
		}
		else
		{
			// Same layout as the branch above, without the timing arguments.
			DrawF.DrawSimpleTexture(TexPT_digi_dot, lLeft + 31, lTop + 4, lScroll);
			DrawF.DrawSimpleTexture(TexDigit((int)Val(Left(Right(RuntimeServices.op_Addition("0", CStr(lRemainSec % 60)), 2), 1))), lLeft + 36, lTop, lScroll);
			DrawF.DrawSimpleTexture(TexDigit((int)Val(Right(CStr(lRemainSec % 60), 1))), lLeft + 51, lTop, lScroll);
		}
		return lRemainSec;
	}

	/// <summary>
	/// Draws hours, minutes and seconds as two digits each, always all six. For example, 3725
	/// seconds draws 0 1, dot, 0 2, dot, 0 5. It returns the remaining seconds, clamped at 0.
	/// </summary>
	public static long DrawLongRemindTime(DateTime lFromTime, DateTime lToTime, int lLeft, int lTop, bool lScroll)
	{
		long lRemainSec = DateBetweenToSecond(lFromTime, lToTime);
		int lMinutes = 0;
		int lHours = 0;
		if (lRemainSec < 0)
		{
			lRemainSec = 0L;
		}
		lHours = (int)Int(lRemainSec / 3600.0);
		DrawF.DrawSimpleTexture(TexDigit((int)Int(lHours / 10.0)), lLeft, lTop, lScroll);
		DrawF.DrawSimpleTexture(TexDigit((int)Int(lHours % 10)), lLeft + 15, lTop, lScroll);
		// lLeft moves past the hour pair here and past the minute pair at 348, so the offsets that
		// follow are relative to each group.
		lLeft += 31;
		// Minutes come from what is left after whole hours.
		lMinutes = (int)Int(lRemainSec % 3600 / 60.0);
		DrawF.DrawSimpleTexture(TexPT_digi_dot, lLeft, lTop + 4, lScroll);
		DrawF.DrawSimpleTexture(TexDigit((int)Int(lMinutes / 10.0)), lLeft + 5, lTop, lScroll);
		DrawF.DrawSimpleTexture(TexDigit((int)Int(lMinutes % 10)), lLeft + 20, lTop, lScroll);
		lLeft += 36;
		DrawF.DrawSimpleTexture(TexPT_digi_dot, lLeft, lTop + 4, lScroll);
		DrawF.DrawSimpleTexture(TexDigit((int)Val(Left(Right(RuntimeServices.op_Addition("0", CStr(lRemainSec % 60)), 2), 1))), lLeft + 5, lTop, lScroll);
		DrawF.DrawSimpleTexture(TexDigit((int)Val(Right(CStr(lRemainSec % 60), 1))), lLeft + 20, lTop, lScroll);
		return lRemainSec;
	}

	/// <summary>
	/// Formats seconds as text, padding each part to two digits by taking the last two characters
	/// of "0" plus the number. Hours appear only when there is at least one whole hour, so 125
	/// gives "02:05" and 3725 gives "01:02:05". Negative input gives "00:00".
	/// </summary>
	public static string getRemindTime(long lTotalSec)
	{
		int lHours = 0;
		int lMinutes = 0;
		int lSeconds = 0;
		string lResult = string.Empty;
		if (lTotalSec < 0)
		{
			lTotalSec = 0L;
		}
		lSeconds = (int)(lTotalSec % 60);
		lMinutes = (int)(lTotalSec / 60 % 60);
		lHours = (int)Int(lTotalSec / 3600.0);
		lResult = string.Empty;
		if (lHours > 0)
		{
			lResult = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lResult, Right(RuntimeServices.op_Addition("0", CStr(lHours)), 2)), ":");
		}
		lResult = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lResult, Right(RuntimeServices.op_Addition("0", CStr(lMinutes)), 2)), ":");
		return RuntimeServices.op_Addition(lResult, Right(RuntimeServices.op_Addition("0", CStr(lSeconds)), 2));
	}

	public static void DrawTime(DateTime lTime, int lLeft, int lTop, bool lScroll)
	{
		int[] lDigits = new int[5];
		string lTimeStr = null;
		// This relies on the last 8 characters of DateToStr being in a form with the hour at
		// positions 1–2 and the minute at 4–5 (1-based Mid). Only hours and minutes are drawn, and
		// lDigits[0] is never used.
		lTimeStr = Right(DateToStr(lTime), 8);
		lDigits[1] = (int)Val(Mid(lTimeStr, 1, 1));
		lDigits[2] = (int)Val(Mid(lTimeStr, 2, 1));
		lDigits[3] = (int)Val(Mid(lTimeStr, 4, 1));
		lDigits[4] = (int)Val(Mid(lTimeStr, 5, 1));
		// Both branches draw the same layout and differ only in the scroll argument: digits 12
		// pixels apart, with the dot at +26.
		if (lScroll)
		{
			DrawF.DrawSimpleTexture(TexDigit(lDigits[1]), lLeft, lTop, true);
			DrawF.DrawSimpleTexture(TexDigit(lDigits[2]), lLeft + 12, lTop, true);
			DrawF.DrawSimpleTexture(TexPT_digi_dot, lLeft + 26, lTop + 4, true);
			DrawF.DrawSimpleTexture(TexDigit(lDigits[3]), lLeft + 32, lTop, true);
			DrawF.DrawSimpleTexture(TexDigit(lDigits[4]), lLeft + 44, lTop, true);
		}
		else
		{
			DrawF.DrawSimpleTexture(TexDigit(lDigits[1]), lLeft, lTop);
			DrawF.DrawSimpleTexture(TexDigit(lDigits[2]), lLeft + 12, lTop);
			DrawF.DrawSimpleTexture(TexPT_digi_dot, lLeft + 26, lTop + 4);
			DrawF.DrawSimpleTexture(TexDigit(lDigits[3]), lLeft + 32, lTop);
			DrawF.DrawSimpleTexture(TexDigit(lDigits[4]), lLeft + 44, lTop);
		}
	}

	public static void DrawNumber(string lNumber, int lLeft, int lTop, int lWidth, int lHeight, int lAlignment, Color lColor)
	{
		// Non-scrolling form.
		DrawNumber(lNumber, lLeft, lTop, lWidth, lHeight, lAlignment, lColor, false);
	}

	/// <summary>
	/// Draws lNumber one character at a time with glyph textures. Every character, known or not,
	/// moves the pen by the width of the "0" glyph, so the text is monospaced and an unknown
	/// character leaves a gap.
	/// </summary>
	public static void DrawNumber(string lNumber, int lLeft, int lTop, int lWidth, int lHeight, int lAlignment, Color lColor, bool lScroll)
	{
		int i = 0;
		int width = TexPT_top_bar_no_0.width;
		Color color = GUI.color;
		// The saved colour equals GUI.color here, so the tint changes unless it already is lColor
		// or is the grey (0.3, 0.3, 0.3), which is kept. The saved colour is put back at the end
		// whenever it differed from lColor.
		if (color != lColor && GUI.color != new Color(0.3f, 0.3f, 0.3f))
		{
			GUI.color = lColor;
		}
		// Alignment 4 centres and 5 right-aligns within lWidth; other values start at lLeft. For
		// example, "12/50" with 14-pixel glyphs in 90 pixels shifts by (90 - 70) / 2 = 10.
		if (lAlignment == 4)
		{
			i = (int)Int((lWidth - lNumber.Length * width) / 2);
			lLeft += i;
		}
		else if (lAlignment == 5)
		{
			lLeft = (int)Int(lLeft + lWidth - lNumber.Length * width);
		}
		// Centres the glyph row vertically in lHeight.
		lTop = (int)(lTop + Int((lHeight - TexPT_top_bar_no_0.height) / 2));
		for (i = 1; i <= lNumber.Length; i++)
		{
			if (Mid(lNumber, i, 1) == "0")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_0, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "1")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_1, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "2")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_2, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "3")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_3, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "4")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_4, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "5")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_5, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "6")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_6, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "7")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_7, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "8")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_8, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "9")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_9, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "/")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_stroke, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == ":")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_colon, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "m")
			{
				// The "m", "-", "." and "%" glyphs are drawn one pixel lower than the rest.
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_m2, lLeft, lTop + 1, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "-")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_hyphen, lLeft, lTop + 1, lScroll);
			}
			else if (Mid(lNumber, i, 1) == ".")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_full_stop, lLeft, lTop + 1, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "%")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_percent, lLeft, lTop + 1, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "X" || Mid(lNumber, i, 1) == "x")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_x, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == ",")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_comma, lLeft, lTop, lScroll);
			}
			else if (Mid(lNumber, i, 1) == "+")
			{
				DrawF.DrawSimpleTexture(TexPT_top_bar_no_plus, lLeft, lTop, lScroll);
			}
			lLeft += width;
		}
		if (color != lColor)
		{
			GUI.color = color;
		}
	}

	/// <summary>
	/// Draws a count badge: nothing for 0 or less, and values above 999 shown as 999. The number of
	/// digits picks the badge texture and a text box 25, 38 or 51 wide.
	/// </summary>
	public static void DrawQty(int lQty, int lLeft, int lTop, Color lDefaultColor, float lTimeElapsed, bool lShrink, bool lScroll)
	{
		if (lQty > 0)
		{
			if (lQty > 999)
			{
				lQty = 999;
			}
			// The badge is drawn 5 up and left of the given point, and the text one pixel further.
			lLeft -= 5;
			lTop -= 5;
			if (lQty < 10)
			{
				// lShrink selects the overload taking lTimeElapsed and 1, and lScroll picks
				// DrawTextScroll over DrawText for the number.
				if (lShrink)
				{
					DrawF.DrawSimpleTexture(TexPT_qty1, lLeft, lTop, lScroll, lTimeElapsed, 1);
				}
				else
				{
					DrawF.DrawSimpleTexture(TexPT_qty1, lLeft, lTop, lScroll);
				}
				if (lScroll)
				{
					DrawF.DrawTextScroll(CStr(lQty), lLeft - 1, lTop - 1, 25, 27, 1, 21, Color.white, lDefaultColor, 4, false);
				}
				else
				{
					DrawF.DrawText(CStr(lQty), lLeft - 1, lTop - 1, 25, 27, new Vector3(0.8f, 0.9f, 1), Color.white, lDefaultColor, 4);
				}
			}
			else if (lQty >= 10 && lQty <= 99)
			{
				if (lShrink)
				{
					DrawF.DrawSimpleTexture(TexPT_qty2, lLeft, lTop, lScroll, lTimeElapsed, 1);
				}
				else
				{
					DrawF.DrawSimpleTexture(TexPT_qty2, lLeft, lTop, lScroll);
				}
				if (lScroll)
				{
					DrawF.DrawTextScroll(CStr(lQty), lLeft - 1, lTop - 1, 38, 27, 1, 21, Color.white, lDefaultColor, 4, false);
				}
				else
				{
					DrawF.DrawText(CStr(lQty), lLeft - 1, lTop - 1, 38, 27, new Vector3(0.8f, 0.9f, 1), Color.white, lDefaultColor, 4);
				}
			}
			else
			{
				if (lShrink)
				{
					DrawF.DrawSimpleTexture(TexPT_qty3, lLeft, lTop, lScroll, lTimeElapsed, 1);
				}
				else
				{
					DrawF.DrawSimpleTexture(TexPT_qty3, lLeft, lTop, lScroll);
				}
				if (lScroll)
				{
					DrawF.DrawTextScroll(CStr(lQty), lLeft - 1, lTop - 1, 51, 27, 1, 21, Color.white, lDefaultColor, 4, false);
				}
				else
				{
					DrawF.DrawText(CStr(lQty), lLeft - 1, lTop - 1, 51, 27, new Vector3(0.8f, 0.9f, 1), Color.white, lDefaultColor, 4);
				}
			}
		}
	}

	public static void Draw_RaceName(int lGroup, int lRacNo, int lLeft, int lTop, bool lScroll)
	{
		// The current GUI colour is passed on as the default colour and restored afterwards,
		// whatever the text call leaves set.
		Color color = GUI.color;
		if (lScroll)
		{
			// The text box starts 10 above lTop and is 250 by 44. The scrolling form is white at
			// LangF.gRaceNameSize; the other is yellow.
			DrawF.DrawTextScroll(RaceF.gRaceDesc[lGroup, lRacNo], lLeft, lTop - 10, 250, 44, 0, LangF.gRaceNameSize, Color.white, color, 3, false, true);
		}
		else
		{
			DrawF.DrawText(RaceF.gRaceDesc[lGroup, lRacNo], lLeft, lTop - 10, 250, 44, new Vector3(0.9f, 0.9f, 0), Color.yellow, color, 3);
		}
		GUI.color = color;
	}

	/// <summary>
	/// Fills the bar ratios for horse lSelectHORNo from its stored stats, then grades its condition
	/// from 1 to 5. Every result is written into the gHOR arrays at that index.
	/// </summary>
	public static void CalDisplayRatio(int lSelectHORNo)
	{
		float lSpeedRatio = 0;
		float lAddedRatio = 0;
		int lMinSpeed = RuntimeServices.UnboxInt32(gHORMinSpeed[lSelectHORNo]);
		int lBMinSpeed = RuntimeServices.UnboxInt32(gHORBMinSpeed[lSelectHORNo]);
		int lMaxSpeed = RuntimeServices.UnboxInt32(gHORMaxSpeed[lSelectHORNo]);
		int lBMaxSpeed = RuntimeServices.UnboxInt32(gHORBMaxSpeed[lSelectHORNo]);
		object lTopSpeedObj = gHORTopSpeed[lSelectHORNo];
		if (!(lTopSpeedObj is string))
		{
			lTopSpeedObj = RuntimeServices.Coerce(lTopSpeedObj, typeof(string));
		}
		string lTopSpeed = (string)lTopSpeedObj;
		int lMaxTopSpeed = 0;
		object lRunningMethodObj = gHORRunningMethod[lSelectHORNo];
		if (!(lRunningMethodObj is string))
		{
			lRunningMethodObj = RuntimeServices.Coerce(lRunningMethodObj, typeof(string));
		}
		// The first character of the running method, read as a number, picks the maximum top speed
		// used for the power ratio.
		lMaxTopSpeed = getMaxTopSpeed((int)Val(Left((string)lRunningMethodObj, 1)));
		// The speed part is given 70% and the top-speed part 30%. When the B min+max speeds add up
		// to 0 or less, lSpeedRatio stays 0 and only the 30% part counts.
		if (lBMinSpeed + lBMaxSpeed > 0)
		{
			lSpeedRatio = CalBarRatio(50 - (lBMinSpeed + lBMaxSpeed - (lMinSpeed + lMaxSpeed)), 50);
		}
		lSpeedRatio *= 0.7f;
		// The first two characters of lTopSpeed are read as a number, so "27" gives 20 - (30 - 27)
		// = 17 against 20.
		lAddedRatio = CalBarRatio((float)(20 - (30 - Val(Left(lTopSpeed, 2)))), 20);
		lAddedRatio *= 0.3f;
		gHORSpeedRatio[lSelectHORNo] = lSpeedRatio + lAddedRatio;
		if (!(ObjVal(gHORSpeedRatio[lSelectHORNo]) >= 0))
		{
			gHORSpeedRatio[lSelectHORNo] = 0;
		}
		// The last four characters of lTopSpeed are read as a number and compared with
		// lMaxTopSpeed over a range of 300.
		gHORPowerRatio[lSelectHORNo] = CalBarRatio((float)(300 - (lMaxTopSpeed - Val(Right(lTopSpeed, 4)))), 300);
		if (!(ObjVal(gHORPowerRatio[lSelectHORNo]) >= 0))
		{
			gHORPowerRatio[lSelectHORNo] = 0;
		}
		// Sort keys: speed plus power here, and starting plus turn plus control below.
		gHORSortSPRatio[lSelectHORNo] = ObjVal(gHORSpeedRatio[lSelectHORNo]) + ObjVal(gHORPowerRatio[lSelectHORNo]);
		gHORStartingRatio[lSelectHORNo] = CalBarRatio(RuntimeServices.UnboxSingle(gHORStarting[lSelectHORNo]), 100);
		gHORTurnRoundRatio[lSelectHORNo] = CalBarRatio(RuntimeServices.UnboxSingle(gHORTurnRound[lSelectHORNo]), 100);
		gHORControlRatio[lSelectHORNo] = CalBarRatio(RuntimeServices.UnboxSingle(gHORControl[lSelectHORNo]), 100);
		gHORSortSTCRatio[lSelectHORNo] = ObjVal(gHORStartingRatio[lSelectHORNo]) + ObjVal(gHORTurnRoundRatio[lSelectHORNo]) + ObjVal(gHORControlRatio[lSelectHORNo]);
		gHORBornFlagRatio[lSelectHORNo] = CalBarRatio(RuntimeServices.UnboxSingle(gHORBornFlag[lSelectHORNo]), 100);
		// Reads back the stored, clamped ratios, so the condition sums values of 0 or more.
		lSpeedRatio = RuntimeServices.UnboxSingle(gHORSpeedRatio[lSelectHORNo]);
		lAddedRatio = RuntimeServices.UnboxSingle(gHORPowerRatio[lSelectHORNo]);
		lSpeedRatio += lAddedRatio;
		// Condition by speed plus power: 2 or more gives 1, 1.6 or more gives 2, 1.2 or more gives
		// 3, 0.8 or more gives 4, and less gives 5; a sum of 1.7 gives 2.
		if (!(lSpeedRatio < 2f))
		{
			gHORCondition[lSelectHORNo] = 1;
		}
		else if (!(lSpeedRatio < 1.6f))
		{
			gHORCondition[lSelectHORNo] = 2;
		}
		else if (!(lSpeedRatio < 1.2f))
		{
			gHORCondition[lSelectHORNo] = 3;
		}
		else if (!(lSpeedRatio < 0.8f))
		{
			gHORCondition[lSelectHORNo] = 4;
		}
		else
		{
			gHORCondition[lSelectHORNo] = 5;
		}
	}
}
