/*
 * Shows a modal panel listing the races that belong to one selected race series, with tabs for
 * series 1 to 6, the series condition and its credit and coin rewards. Start_Series sets the
 * shared static state, and Draw_Series is then called each GUI pass while gShowSeries is true.
 * Draw_Series draws the panel, then runs MouseMove, MouseDown and MouseUp, and only does so when
 * no network process or message box is active. MouseUp can switch the tab through gSelectSeries or
 * set gCloseSeries. Draw_Series hides the panel when it sees gCloseSeries at the end of that same
 * pass. Update re-arms the per-frame mouse-move flag that MouseMove consumes.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class RaceSeriesF : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static bool gShowSeries;

	[NonSerialized]
	public static bool gCloseSeries;

	[NonSerialized]
	public static int gSelectSeries;

	/// <summary>
	/// Slot 0 is never used; slots 1 to 6 hold the tab rectangles returned by the last draw, which
	/// MouseDown and MouseUp hit-test against.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Rect[] ButSeriesNo = new UnityEngine.Rect[7];

	/// <summary>
	/// Pressed state per tab, written by MouseDown and passed back to the button drawer so a held
	/// tab is drawn pressed.
	/// </summary>
	[NonSerialized]
	public static bool[] gMDSeriesNo = new bool[7];

	/// <summary>
	/// Index of the first horse found for the selected series whose record is tracked for result
	/// icons; 0 means none was found.
	/// </summary>
	[NonSerialized]
	public static int gSeriesHorseNo;

	[NonSerialized]
	public static UnityEngine.Vector2 gSeriesScrollPos = UnityEngine.Vector2.zero;

	/// <summary>
	/// Only the height is changed after setup, set to 60 pixels per listed row in Draw_Series, so 4
	/// rows give 240.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Rect gSeriesScrollArea = new UnityEngine.Rect(0f, 0f, 611f, 220f);

	[NonSerialized]
	public static UnityEngine.Rect gSeriesScrollDispArea = new UnityEngine.Rect(143f, 246f, 611f, 220f);

	[NonSerialized]
	public static UnityEngine.Vector2 lPressPos;

	[NonSerialized]
	public static bool isPress;

	[NonSerialized]
	public static UnityEngine.Rect ButSeriesClose;

	/// <summary>
	/// Must run before Draw_Series, because gShowSeries is the only switch that makes the panel
	/// draw. Clearing gCloseSeries here stops a leftover close request from hiding the panel on its
	/// first pass.
	/// </summary>
	public static void Start_Series(int lSeries)
	{
		LoadPublicTexture();
		RaceF.getCurResultFromData(RaceF.gRAICount);
		gSelectSeries = lSeries;
		gCloseSeries = false;
		gShowSeries = true;
	}

	public static void Draw_Series(float lTimeElapsed)
	{
		if (gShowSeries)
		{
			int lIndex = default(int);
			int lHorseNo = default(int);
			int lRowCount = default(int);
			// Stays 1 throughout, so every race table lookup below reads group row 1.
			int lGroup = 1;
			DrawF.Draw_Dark_BG();
			UnityEngine.Vector4 vector = DrawF.Draw_NewBox(1, 830, 520, true, TxtF.Series_Group[gSelectSeries]);
			// The close button is a 46 by 46 square placed at the corner coordinates (z, w) that
			// the box drawer returns.
			ButSeriesClose = PubF.ARect((int)vector.z, (int)vector.w, 46, 46);
			lIndex = 1;
			while (lIndex < ButSeriesNo.Length)
			{
				ref UnityEngine.Rect reference = ref ButSeriesNo[lIndex];
				// Tabs sit 90 pixels apart starting 40 pixels in, so tab 3 is at vector.x plus
				// 220. The last argument highlights the tab that matches gSelectSeries.
				reference = DrawF.Draw_NewButtonDown(1, (int)(vector.x + 40f + (float)((lIndex - 1) * 90)), (int)(vector.y + 70f), 60, gMDSeriesNo[lIndex], false, gSelectSeries == lIndex);
				PubF.DrawNumber(PubF.CStr(lIndex), (int)(vector.x + 40f + (float)((lIndex - 1) * 90)), (int)(vector.y + 70f), 60, 52, 4, new UnityEngine.Color(0f, 0.8f, 0f));
				lIndex++;
			}
			// Reset on every pass, so the tracked horse is found again after the series changes.
			gSeriesHorseNo = 0;
			lIndex = 1;
			while (lIndex < RaceF.gRaceGroup.Length)
			{
				// The gSeriesHorseNo == 0 test stops the search once a horse is found. The break
				// below only leaves the horse loop, so the race loop keeps running but finds
				// nothing more.
				if (RaceF.gRaceSeries[lGroup, lIndex] == gSelectSeries && RuntimeServices.EqualityOperator(PubF.gSeriesType[RaceF.gRaceSeries[lGroup, lIndex]], 1) && gSeriesHorseNo == 0)
				{
					lHorseNo = 1;
					while (lHorseNo < PubF.gHORID.length)
					{
						// A horse qualifies only if its current race count matches gRAICount, as
						// loaded in Start_Series, and its record is not empty.
						if (RuntimeServices.EqualityOperator(PubF.gHORCurRaceCount[lHorseNo], RaceF.gRAICount) && !RuntimeServices.EqualityOperator(PubF.gHORCurRecord[lHorseNo], string.Empty))
						{
							object lCandidateRecord = PubF.gHORCurRecord[lHorseNo];
							if (!(lCandidateRecord is string))
							{
								lCandidateRecord = RuntimeServices.Coerce(lCandidateRecord, typeof(string));
							}
							// Each horse record holds one character per race group, taken at
							// position lIndex by Mid; a "Z" at that position excludes the horse, so
							// the first horse whose record for the current race count has any
							// other character is tracked.
							if (PubF.Mid((string)lCandidateRecord, lIndex, 1) != "Z")
							{
								gSeriesHorseNo = lHorseNo;
								break;
							}
						}
						lHorseNo++;
					}
				}
				lIndex++;
			}
			PubF.Draw_New_HeaderDetail(2, (int)(vector.x + 40f), (int)(vector.y + 140f), 150, 500, false);
			DrawF.DrawText(TxtF.Series_ConditionTitle, (int)(vector.x + 40f), (int)(vector.y + 140f), 150, 46, new UnityEngine.Vector3(0.9f, 0.9f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
			DrawF.DrawText(TxtF.Series_Condition[gSelectSeries], (int)(vector.x + 200f), (int)(vector.y + 140f), 500, 46, new UnityEngine.Vector3(0.9f, 0.9f), new UnityEngine.Color(0.3f, 0.3f, 0.3f), PubF.gDefaultColor, 3);
			PubF.Draw_New_HeaderDetail(2, (int)(vector.x + 40f), (int)(vector.y + 195f), 150, 500, false);
			DrawF.DrawText(TxtF.Series_ConditionSuccess, (int)(vector.x + 40f), (int)(vector.y + 195f), 150, 46, new UnityEngine.Vector3(0.9f, 0.9f), UnityEngine.Color.white, PubF.gDefaultColor, 4);
			DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, (int)(vector.x + 200f), (int)(vector.y + 200f));
			PubF.DrawNumber(PubF.CStr(PubF.gSeriesCredits[gSelectSeries]), (int)(vector.x + 245f), (int)(vector.y + 195f), 70, 46, 3, UnityEngine.Color.yellow);
			DrawF.DrawSimpleTexture(PubF.TexPT_Coin_icon, (int)(vector.x + 320f), (int)(vector.y + 200f));
			PubF.DrawNumber(PubF.CStr(PubF.gSeriesCoin[gSelectSeries]), (int)(vector.x + 365f), (int)(vector.y + 195f), 70, 46, 3, UnityEngine.Color.yellow);
			// Six columns whose widths add up to 792. Column 4 (distance) is read back through
			// gHeaderLeft and gHeaderWidth to place the distance background and text.
			PubF.ClearHeaderArr();
			PubF.SetHeaderArr(string.Empty, 50);
			PubF.SetHeaderArr(TxtF.Race_RaceName, 280);
			PubF.SetHeaderArr(TxtF.Race_Racecourse, 140);
			PubF.SetHeaderArr(TxtF.Race_Class, 62);
			PubF.SetHeaderArr(TxtF.Race_Distance, 110);
			PubF.SetHeaderArr(TxtF.Series_Result, 150);
			PubF.Draw_New_Bar_Heading(2, (int)(vector.x + 20f), (int)(vector.y + 260f));
			// The visible scroll window is rebuilt from the box origin on every pass. MouseMove
			// uses it as the drag region.
			gSeriesScrollDispArea = new UnityEngine.Rect(vector.x + 20f, vector.y + 310f, 820f, 300f);
			// Widgets inside the scroll view are drawn in scaled coordinates; the matrix is reset
			// to unit scale once the view ends.
			UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(PubF.ALeft(1), PubF.ATop(1), 1f));
			gSeriesScrollPos = UnityEngine.GUI.BeginScrollView(gSeriesScrollDispArea, gSeriesScrollPos, gSeriesScrollArea, UnityEngine.GUIStyle.none, UnityEngine.GUIStyle.none);
			lIndex = 1;
			while (lIndex < RaceF.gRaceGroup.Length)
			{
				if (RaceF.gRaceSeries[lGroup, lIndex] == gSelectSeries)
				{
					lRowCount++;
					PubF.SetDetailArr(0, PubF.CStr(lIndex), 3, UnityEngine.Color.white, 4);
					PubF.SetDetailArr(1, RaceF.gRaceDesc[lGroup, lIndex], 1, UnityEngine.Color.white, 3);
					PubF.SetDetailArr(2, PubF.CStr(RaceF.gRaceRacecourse[lGroup, lIndex]), 1, UnityEngine.Color.white, 4);
					// The international flag takes priority over the class. Classes 8, 7 and 6 map
					// to the GI, GII and GIII icons, and other classes get no icon call.
					if (RaceF.gRaceInt[lGroup, lIndex] == 1)
					{
						PubF.SetDetailArr(3, PubF.TexPT_icon_GIint, 58, 40);
					}
					else if (RaceF.gRaceClass[lGroup, lIndex] == 8)
					{
						PubF.SetDetailArr(3, PubF.TexPT_icon_GI, 58, 40);
					}
					else if (RaceF.gRaceClass[lGroup, lIndex] == 7)
					{
						PubF.SetDetailArr(3, PubF.TexPT_icon_GII, 58, 40);
					}
					else if (RaceF.gRaceClass[lGroup, lIndex] == 6)
					{
						PubF.SetDetailArr(3, PubF.TexPT_icon_GIII, 58, 40);
					}
					// Column 5 is cleared first, so only rows where the tracked horse's record has
					// "1" at this race's position show the first-place icon.
					PubF.SetDetailArr(5, (UnityEngine.Texture)null, 65, 50);
					if (RuntimeServices.EqualityOperator(PubF.gSeriesType[RaceF.gRaceSeries[lGroup, lIndex]], 1) && gSeriesHorseNo > 0)
					{
						object lTrackedRecord = PubF.gHORCurRecord[gSeriesHorseNo];
						if (!(lTrackedRecord is string))
						{
							lTrackedRecord = RuntimeServices.Coerce(lTrackedRecord, typeof(string));
						}
						if (PubF.Mid((string)lTrackedRecord, lIndex, 1) == "1")
						{
							PubF.SetDetailArr(5, PubF.TexPT_icon_First, 65, 50);
						}
					}
					// Each row is 60 pixels tall inside the scroll view, so the third listed race
					// starts at y 120.
					PubF.Draw_New_Bar_Detail(2, lRowCount, false, 0, 60 * (lRowCount - 1));
					// The distance cell uses a different background depending on whether
					// getSandLandNo reports the race's land value as sand.
					if (PubF.getSandLandNo(RaceF.gRaceLand[lGroup, lIndex]))
					{
						DrawF.DrawSimpleTexture(PubF.Texbox_detail_8, PubF.ObjVal(PubF.gHeaderLeft[4]), 1 + 60 * (lRowCount - 1), PubF.ObjVal(PubF.gHeaderWidth[4]), 58, true);
					}
					else
					{
						DrawF.DrawSimpleTexture(PubF.Texbox_detail_7, PubF.ObjVal(PubF.gHeaderLeft[4]), 1 + 60 * (lRowCount - 1), PubF.ObjVal(PubF.gHeaderWidth[4]), 58, true);
					}
					DrawF.DrawTextScroll(RuntimeServices.op_Addition(PubF.CStr(RaceF.gRaceDistance[lGroup, lIndex]), TxtF.Horse_Meter), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderLeft[4]), 60 * (lRowCount - 1), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHeaderWidth[4]), 60, 0, 23, UnityEngine.Color.white, PubF.gDefaultColor, 4, false, true);
				}
				lIndex++;
			}
			gSeriesScrollArea.height = lRowCount * 60;
			UnityEngine.GUI.EndScrollView();
			UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.Scale(new UnityEngine.Vector3(1f, 1f, 1f));
			if (!NetProcessF.gNetProcessStart && !MsgBoxF.gShowMsgBox)
			{
				MouseMove();
				MouseDown();
				MouseUp();
			}
			// gCloseSeries is set by MouseUp earlier in this same pass, so the panel is hidden and
			// textures cleared without drawing another frame.
			if (gCloseSeries)
			{
				gShowSeries = false;
				ClearPublicTexture();
			}
		}
	}

	public static void MouseUp()
	{
		if (gShowSeries)
		{
			int lSeriesNo = default(int);
			// The release position is kept in lPressPos, which is also read by the water check at
			// the end.
			lPressPos = ControlF.MouseUpEvent();
			isPress = false;
			if (!isPress)
			{
				lSeriesNo = 1;
				while (lSeriesNo < ButSeriesNo.Length)
				{
					// Only the first tab whose rectangle contains the release point is taken, and
					// isPress then blocks the close and water checks.
					if (ControlF.isMouseUp(ButSeriesNo[lSeriesNo], lPressPos.x, lPressPos.y))
					{
						gSelectSeries = lSeriesNo;
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
						break;
					}
					lSeriesNo++;
				}
			}
			if (!isPress && ControlF.isMouseUp(ButSeriesClose, lPressPos.x, lPressPos.y))
			{
				gCloseSeries = true;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// This check sits outside the gShowSeries block, so it still runs when the panel is
		// hidden, using whatever lPressPos was last set.
		if (!isPress && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			// Stores the release point and an interval of 250 in PubF's water fields.
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	public static void MouseDown()
	{
		if (gShowSeries)
		{
			int i = default(int);
			lPressPos = ControlF.MouseDownEvent();
			// Every tab is re-evaluated on each press, so tabs the pointer is not over are marked
			// released.
			for (i = 1; i < gMDSeriesNo.Length; i++)
			{
				ref bool reference = ref gMDSeriesNo[i];
				reference = ControlF.isMouseDown(ButSeriesNo[i], lPressPos.x, lPressPos.y);
			}
		}
	}

	public static bool MouseMove()
	{
		if (gShowSeries && ControlF.gMouseMove)
		{
			lPressPos = ControlF.MouseMoveEvent();
			// Adds the drag offset reported for the scroll window to the vertical scroll position.
			// Clearing gMouseMove afterwards limits this to once per Update.
			gSeriesScrollPos.y += ControlF.isMouseMove(PubF.ARect((int)gSeriesScrollDispArea.x, (int)gSeriesScrollDispArea.y, (int)gSeriesScrollDispArea.width, (int)gSeriesScrollDispArea.height), lPressPos.x, lPressPos.y);
			ControlF.gMouseMove = false;
		}
		return false;
	}

	public static void Update()
	{
		// Re-arms the flag so MouseMove applies at most one drag step per frame.
		ControlF.gMouseMove = true;
	}

	public static void LoadPublicTexture()
	{
	}

	public static void ClearPublicTexture()
	{
		UnityEngine.Debug.Log("RaceSerisF.ClearPublicTexture");
	}
}
