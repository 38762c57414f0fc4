/*
 * Shows a paged, sortable, scrolling table of the player's horses inside a modal box and turns
 * clicks on it into selection, sorting, paging, closing or opening a race card. Start_HorseList
 * sizes the per-row arrays from PubF.gHORID, sorts, and raises gShowHorseList, after which
 * Draw_HorseList is called every GUI pass to draw rows and then run the input handlers. Rows are
 * drawn in the order held by PubF.gHORSortID, which SortHorseList rebuilds from the current
 * PubF.gHORSortBy code. All state is static and shared: the button rectangles written while
 * drawing are the hit areas read by MouseDown and MouseUp, so drawing must happen before input is
 * handled in the same pass.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable()]
public class HorseListF : MonoBehaviour
{
	/// <summary>
	/// Master visibility flag; Draw_HorseList and both press handlers do nothing for the list while
	/// it is false.
	/// </summary>
	public static bool gShowHorseList;
	/// <summary>
	/// Set by click handlers to request closing; it is acted on only at the end of Draw_HorseList,
	/// after the frame that set it has already drawn the list.
	/// </summary>
	public static bool gCloseHorseList;
	/// <summary>
	/// Last mouse position, shared across MouseDown, MouseUp and MouseMove; the water-click check
	/// in MouseUp reads it even when the list is hidden.
	/// </summary>
	public static Vector2 lPressPos;
	/// <summary>
	/// Guard reused in MouseUp so that only the first matching button reacts to a single release.
	/// </summary>
	public static bool isPress;
	/// <summary>
	/// Screen-space hit rectangles for each table row, indexed by display position (1-based, slot 0
	/// never used) rather than by horse number.
	/// </summary>
	public static Rect[] ButHorseList = new Rect[0];
	public static Rect ButHorseListClose;
	public static Rect ButHorseListPage;
	public static bool gMDHorseListPage;
	public static Rect ButSortID;
	public static Rect ButSortName;
	public static Rect ButSortPoint;
	public static Rect ButSortCondition;
	public static Rect ButSortRunningMethod;
	public static Rect ButSortSex;
	public static Rect ButSortAge;
	public static Rect ButSortDistance;
	public static Rect ButSortWeight;
	/// <summary>
	/// Hit rectangles for the race-card button on each row; only rows of horses in racing state 1
	/// get a non-zero rectangle.
	/// </summary>
	public static Rect[] ButRaceCard = new Rect[0];
	/// <summary>
	/// Pressed flags for each row's race-card button, used to draw it in the pushed-down look.
	/// </summary>
	public static bool[] gMDRaceCard = new bool[0];
	public static Vector2 gHorseScrollPos = Vector2.zero;
	/// <summary>
	/// Scroll content rectangle; only its height changes, set each frame to 60 pixels per entry.
	/// </summary>
	public static Rect gHorseScrollArea = new Rect(0, 0, 680 + 131, 0);
	/// <summary>
	/// Visible viewport of the table; Draw_HorseList overwrites it every frame from the box
	/// position, so this initial value only matters before the first draw.
	/// </summary>
	public static Rect gHorseScrollDispArea = new Rect(0, 88, 680 + 131 + 20, 478);
	/// <summary>
	/// Current column page, cycling 1, 2, 3; it decides which headers, detail cells and sort
	/// buttons exist.
	/// </summary>
	public static int gSelectHorseList = 1;

	/// <summary>
	/// Prepares the list for display and must run before Draw_HorseList, since the row arrays are
	/// sized here from the horse count.
	/// </summary>
	public static void Start_HorseList()
	{
		LoadPublicTexture();
		// All three arrays get one slot per gHORID entry; loops elsewhere start at 1, matching the
		// 1-based horse data.
		ButHorseList = new Rect[PubF.gHORID.length];
		ButRaceCard = new Rect[PubF.gHORID.length];
		gMDRaceCard = new bool[PubF.gHORID.length];

		// Opens the list scrolled by the selected horse's number at 60 pixels per row, taken
		// before sorting; for horse 4 this gives 180.
		gHorseScrollPos.y = (MainScrF.gSelectHorseNo - 1) * 60;

		// Sorting here makes gHORSortID valid before the first draw reads it.
		SortHorseList();
		gCloseHorseList = false;
		gShowHorseList = true;
	}

	/// <summary>
	/// Draws the whole list for one GUI pass and then, unless a blocking dialog is open, handles
	/// input; the elapsed time argument is not read.
	/// </summary>
	public static void Draw_HorseList(float lTimeElapsed)
	{
		if (gShowHorseList)
		{
			int i;
			int j;
			int k;
			int lWidth = 0;
			int lTexture = 0;

			DrawF.Draw_Dark_BG();

			// The returned vector carries the box's left and top in x and y and the close button
			// position in z and w.
			Vector4 lBoxData = DrawF.Draw_NewBox(1, 10, 60, 1150, 650, true, TxtF.User_HorseList, false);

			ButHorseListClose = PubF.ARect((int)lBoxData.z, (int)lBoxData.w, 46, 46);
			ButHorseListPage = DrawF.DrawButtonDown(PubF.TexPT_btn_Detail, (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin, gMDHorseListPage);
			// Page indicator drawn over the page button, e.g. "2/3" on the second page.
			PubF.DrawNumber(PubF.CStr(gSelectHorseList) + "/3", (int)PubF.gLButton2.xMin, (int)PubF.gLButton2.yMin + 15, PubF.TexPT_btn_Detail.width, PubF.TexPT_btn_Detail.height, 4, Color.white);


			// Viewport starts 110 pixels below the box top; the row hit rectangles below use the
			// same offset so screen clicks line up with scrolled rows.
			gHorseScrollDispArea = new Rect(lBoxData.x + 10, lBoxData.y + 110, 1150, 530);
			// With 11 entries in gHORID the content height is 660 pixels.
			gHorseScrollArea.height = PubF.gHORID.length * 60;

			// The header array is rebuilt every frame because its column set depends on
			// gSelectHorseList; indices 0 to 4 are shared, page 1 adds columns 5 to 9 and pages 2
			// and 3 add columns 5 to 11.
			PubF.ClearHeaderArr();
			PubF.SetHeaderArr(TxtF.Race_HorseNo, 70);
			PubF.SetHeaderArr(PubF.TexPT_Horse_icon, 280);
			PubF.SetHeaderArr(TxtF.Horse_Point, 70);
			PubF.SetHeaderArr(TxtF.Horse_ButtonTraining, 70);
			PubF.SetHeaderArr(TxtF.Horse_ButtonEat, 70);

			if (gSelectHorseList == 1)
			{
				PubF.SetHeaderArr(TxtF.Horse_Distance, 170);
				PubF.SetHeaderArr(TxtF.Horse_RunningMethod, 120);
				PubF.SetHeaderArr(TxtF.Horse_Weight, 90);
				PubF.SetHeaderArr(TxtF.Horse_Sex, 70);
				PubF.SetHeaderArr(TxtF.Horse_Age, 110);
			}
			else if (gSelectHorseList ==  2)
			{
				PubF.SetHeaderArr(TxtF.Horse_Fit, 80);
				PubF.SetHeaderArr(TxtF.Horse_Tired, 80);
				PubF.SetHeaderArr(TxtF.Horse_Speed, 80);
				PubF.SetHeaderArr(TxtF.Horse_Power, 80);
				PubF.SetHeaderArr(TxtF.Horse_Green, 80);
				PubF.SetHeaderArr(TxtF.Horse_Dirt, 80);
				PubF.SetHeaderArr(TxtF.Horse_Rain, 80);
			}
			else if (gSelectHorseList ==  3)
			{
				PubF.SetHeaderArr(TxtF.Horse_Starting, 80);
				PubF.SetHeaderArr(TxtF.Horse_TurnRound, 80);
				PubF.SetHeaderArr(TxtF.Horse_Control, 80);
				PubF.SetHeaderArr(TxtF.Horse_Heart, 80);
				PubF.SetHeaderArr(TxtF.Horse_Oblique, 80);
				PubF.SetHeaderArr(TxtF.Horse_Clockwise, 80);
				PubF.SetHeaderArr(TxtF.Horse_CounterClock, 80);
			}

			PubF.Draw_New_Bar_Heading(3, (int)(lBoxData.x+10), (int)(lBoxData.y+50));
			// Each sort arrow takes its position from the header just built and lights up its up
			// or down arrow when gHORSortBy equals that column's odd or even code.
			ButSortID = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[0])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[0]), 60, PubF.gHORSortBy == 19, PubF.gHORSortBy == 20);
			ButSortName = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[1])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[1]), 60, PubF.gHORSortBy == 1, PubF.gHORSortBy == 2);
			ButSortPoint = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[2])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[2]), 60, PubF.gHORSortBy == 3, PubF.gHORSortBy == 4);

			if (gSelectHorseList == 1)
			{
				ButSortDistance = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[5])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[5]), 60,  PubF.gHORSortBy == 15, PubF.gHORSortBy == 16);
				ButSortRunningMethod = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[6])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[6]), 60, PubF.gHORSortBy == 9, PubF.gHORSortBy == 10);
				ButSortWeight = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[7])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[7]), 60, PubF.gHORSortBy == 17, PubF.gHORSortBy == 18);
				ButSortSex = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[8])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[8]), 60, PubF.gHORSortBy == 11, PubF.gHORSortBy == 12);
				ButSortAge = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[9])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[9]), 60, PubF.gHORSortBy == 13, PubF.gHORSortBy == 14);
			}
			else if (gSelectHorseList == 2)
			{
				// On page 2 column 5 is the fitness column, so this is the button bound to sort
				// codes 5 and 6.
				ButSortCondition = PubF.DrawNewSimpleSortArrow((int)(lBoxData.x + 10 + PubF.ObjVal(PubF.gHeaderLeft[5])), (int)(lBoxData.y + 50), (int)PubF.ObjVal(PubF.gHeaderWidth[5]), 60, PubF.gHORSortBy == 5, PubF.gHORSortBy == 6);
			}

			// Every row rectangle is zeroed first, so rows skipped as off-screen below keep an
			// empty hit area and cannot be clicked.
			for (i = 1; i < ButHorseList.Length; i++)
			{
				ButHorseList[i] = PubF.ARect(0, 0, 0, 0);
				ButRaceCard[i] = PubF.ARect(0, 0, 0, 0);
			}

			// The scroll view is drawn under a scale matrix built from PubF.ALeft(1) and
			// PubF.ATop(1); it is reset to unit scale after EndScrollView so later drawing is not
			// scaled.
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));

			gHorseScrollPos = GUI.BeginScrollView(gHorseScrollDispArea, gHorseScrollPos, gHorseScrollArea, false, false);
			// Row i occupies content y from 60*(i-1) to 60*i, and i is a display position mapped
			// to a horse through gHORSortID.
			for (i = 1; i < PubF.gHORID.length; i++)
			{
				// Culls rows outside the viewport: with scroll 300 and height 530, row 5 (240 to
				// 300) passes because 300 <= 300, row 4 fails, and row 14 passes because 830 >=
				// 780 while row 15 fails.
				if (gHorseScrollPos.y <= (i * 60) && (gHorseScrollPos.y + gHorseScrollDispArea.height) >= ((i - 1) * 60))
				{
					// j is the horse index used for every data lookup in this row; i stays the
					// on-screen position.
					j = (int)PubF.gHORSortID[i];

					// Row state: 1 and 2 come from CheckisRacing, 3 means registered but not
					// racing, 0 means idle; states 1 to 3 replace columns 3 onward with race
					// details.
					if (RaceF.CheckisRacing(j) == 1) lTexture = 1;
					else if (RaceF.CheckisRacing(j) == 2) lTexture = 2;
					else if (RaceF.CheckHorseRegister(j)) lTexture = 3;
					else lTexture = 0;

					PubF.SetDetailArr(0, PubF.CStr(j), 3, Color.white, 4);
					PubF.SetDetailArr(1, (string)PubF.gHORName[j], 1, Color.white, 3);
					PubF.SetDetailArr(2, PubF.CStr(PubF.gHORPoint[j]), 2, Color.white, 4);

					if (lTexture == 0)
					{
						// A tick appears once the horse's train month value reaches gNoofWeek;
						// otherwise the cell is left blank.
						if (PubF.ObjVal(PubF.gHORTrainMonth[j]) >= PubF.gNoofWeek) PubF.SetDetailArr(3, PubF.TexMA_menu_btn_tick, 60, 60);
						else PubF.SetDetailArr(3, string.Empty, 1, Color.white, 3);

						if (PubF.ObjVal(PubF.gHOREatMonth[j]) >= PubF.gNoofWeek) PubF.SetDetailArr(4, PubF.TexMA_menu_btn_tick, 60, 60);
						else PubF.SetDetailArr(4, string.Empty, 1, Color.white, 3);

						if (gSelectHorseList == 1)
						{
							PubF.SetDetailArr(8, PubF.getSpecialHorseTex((string)PubF.gHORSex[j], (int)PubF.gHORHR[j]));
							PubF.SetDetailArr(9, PubF.getHorseAgeStr((int)PubF.gHORAge[j]),  1, Color.white, 4);
						}
						else if (gSelectHorseList ==  2)
						{
							PubF.SetDetailArr(5, PubF.getFitTex((int)PubF.gHORFit[j]), 40, 40);
							// Trainability of 90 or more is tinted red, e.g. "92%" in pink, "85%"
							// in white.
							if (PubF.ObjVal(PubF.gHORAllowTrain[j]) >= 90) PubF.SetDetailArr(6, PubF.CStr(PubF.gHORAllowTrain[j]) + "%",  2, new Color(1, 0.5f, 0.5f), 4);
							else PubF.SetDetailArr(6, PubF.CStr(PubF.gHORAllowTrain[j]) + "%", 2, Color.white, 4);
							PubF.SetDetailArr(7, PubF.getAbilityTex((int)PubF.gHORSpeedPer[j], (int)PubF.gHORSpeedPerFlag[j]), 60, 40);
							PubF.SetDetailArr(8, PubF.getAbilityTex((int)PubF.gHORPower[j], (int)PubF.gHORPowerFlag[j]), 60, 40);
							PubF.SetDetailArr(9, PubF.getAbilityTex((int)PubF.gHORGreen[j], (int)PubF.gHORGreenFlag[j]), 60, 40);
							PubF.SetDetailArr(10, PubF.getAbilityTex((int)PubF.gHORDirt[j], (int)PubF.gHORDirtFlag[j]), 60, 40);
							PubF.SetDetailArr(11, PubF.getAbilityTex((int)PubF.gHORRain[j], (int)PubF.gHORRainFlag[j]), 60, 40);
						}
						else if (gSelectHorseList ==  3)
						{
							PubF.SetDetailArr(5, PubF.getAbilityTex((int)PubF.gHORStarting[j], (int)PubF.gHORStartingFlag[j]), 60, 40);
							PubF.SetDetailArr(6, PubF.getAbilityTex((int)PubF.gHORTurnRound[j], (int)PubF.gHORTurnRoundFlag[j]), 60, 40);
							PubF.SetDetailArr(7, PubF.getAbilityTex((int)PubF.gHORControl[j], (int)PubF.gHORControlFlag[j]), 60, 40);
							PubF.SetDetailArr(8, PubF.getAbilityTex((int)PubF.gHORHeart[j], (int)PubF.gHORHeartFlag[j]), 60, 40);
							PubF.SetDetailArr(9, PubF.getAbilityTex((int)PubF.gHOROblique[j], (int)PubF.gHORObliqueFlag[j]), 60, 40);
							PubF.SetDetailArr(10, PubF.getAbilityTex((int)PubF.gHORClockwise[j], (int)PubF.gHORClockwiseFlag[j]), 60, 40);
							PubF.SetDetailArr(11, PubF.getAbilityTex((int)PubF.gHORCounterClock[j], (int)PubF.gHORCounterClockFlag[j]), 60, 40);
						}
					}
					else
					{
						// For busy horses every column from 3 to the last header is cleared so the
						// race strip drawn below is not overlapped by stat cells.
						for (k = 3; k < PubF.gHeaderLeft.length; k++ )
						{
							PubF.SetDetailArr(k, string.Empty, 1, Color.white, 3);
						}
					}
					

					// Draws the row cells at content y 60*(i-1); the returned width is reused for
					// the hit rectangle and the selection highlight.
					lWidth = PubF.Draw_New_Bar_Detail(3, i, false, 0, 60 * (i - 1));

					if (lTexture != 0)
					{
						DrawF.DrawSimpleTexture(PubF.Texbox_detail_a[2], (int) PubF.ObjVal(PubF.gHeaderLeft[3]) + 1, 60 * (i - 1) + 1, 121, PubF.Texbox_detail_a[1].height - 2, true);

						// Stamp choice: state 1 uses stamp_1, state 2 uses stamp_3 and state 3
						// uses stamp_2.
						if (lTexture == 1)
							DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_1, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 5, 8 + 60 * (i - 1), true);
						else if (lTexture == 2)
							DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_3, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 5, 8 + 60 * (i - 1), true);
						else if (lTexture == 3)
							DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_2, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 5, 8 + 60 * (i - 1), true);

						DrawF.DrawSimpleTexture(PubF.Texbox_detail_a[2], (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 124, 60 * (i - 1) + 1, 50, PubF.Texbox_detail_a[1].height - 2, true);
						// The registered race number sits in a 50-pixel slot starting 124 pixels
						// into column 3.
						PubF.DrawNumber(PubF.CStr(PubF.gHORRegisterRaceNo[j]), (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 124, 60 * (i - 1), 50, 60, 4, Color.yellow, true);

						DrawF.DrawSimpleTexture(PubF.Texbox_detail_a[2], (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 176, 60 * (i - 1) + 1, 56, PubF.Texbox_detail_a[1].height - 2, true);
						// The grade icon is picked in priority order: the gRaceInt flag first,
						// then race class 8, 7 and 6 mapped to the GI, GII and GIII icons; other
						// classes show no icon.
						if (RaceF.gRaceInt[(int)PubF.gHORRegisterGroup[j], (int)PubF.gHORRegisterRaceNo[j]] == 1)
							DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 179, 60 * (i - 1) + 13, 50, 34, true);
						else if (RaceF.gRaceClass[(int)PubF.gHORRegisterGroup[j], (int)PubF.gHORRegisterRaceNo[j]] == 8)
							DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 179, 60 * (i - 1) + 13, 50, 34, true);
						else if (RaceF.gRaceClass[(int)PubF.gHORRegisterGroup[j], (int)PubF.gHORRegisterRaceNo[j]] == 7)
							DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 179, 60 * (i - 1) + 13, 50, 34, true);
						else if (RaceF.gRaceClass[(int)PubF.gHORRegisterGroup[j], (int)PubF.gHORRegisterRaceNo[j]] == 6)
							DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 179, 60 * (i - 1) + 13, 50, 34, true);

						DrawF.DrawSimpleTexture(PubF.Texbox_detail_a[2], (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 234, 60 * (i - 1) + 1, 332, PubF.Texbox_detail_a[1].height - 2, true);
						// The race description shares the same group and race number indices used
						// for the grade icon.
						DrawF.DrawTextScroll(RaceF.gRaceDesc[(int)PubF.gHORRegisterGroup[j], (int)PubF.gHORRegisterRaceNo[j]], (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 241, 60 * (i - 1), 320, 60, 0, 24, Color.yellow, PubF.gDefaultColor, 3, false);

						// Only state 1 gets a race-card button; every other busy state shows the
						// time left until the race's start time instead.
						if (lTexture == 1)
						{
							DrawF.DrawSimpleTexture(PubF.Texbox_detail_a[2], (int)PubF.ObjVal(PubF.gHeaderLeft[3])+568, 60 * (i - 1) + 1, 130, PubF.Texbox_detail_a[1].height - 2, true);
							DrawF.Draw_NewButtonDown(3, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 573, 4 + 60 * (i - 1), 120, gMDRaceCard[i], true);
							DrawF.DrawTextScroll(TxtF.Race_RaceCard, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 573, 60 * (i - 1), 120 , 60, 0, 22, Color.black, PubF.gDefaultColor, 4, false, true);

							// The race-card hit area is fixed at screen x 1015 and shifted up by
							// the scroll offset, matching how row rectangles are computed.
							ButRaceCard[i] = PubF.ARect(1015, (int)(lBoxData.y + 110 + (60 * (i - 1) - gHorseScrollPos.y)), 120, 60);
						}
						else
						{
							DrawF.DrawSimpleTexture(PubF.Texbox_detail_6, (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 568, 60 * (i - 1) + 1, 130, PubF.Texbox_detail_a[1].height - 2, true);
							PubF.DrawLongRemindTime(PubF.getCurDateTime(DateTime.Now), RaceF.gRaceStartTime[(int)PubF.gHORRegisterGroup[j], (int)PubF.gHORRegisterRaceNo[j]], (int)PubF.ObjVal(PubF.gHeaderLeft[3]) + 581, 18 + 60 * (i - 1), true);
						}
					}
					else if (gSelectHorseList == 1)
					{
						// Distance range printed as "min-max" with a trailing gap, followed by the
						// meter label 133 pixels further right.
						PubF.DrawNumber(PubF.CStr(PubF.gHORMinDistance[j]) + "-" + PubF.CStr(PubF.gHORMaxDistance[j]) + "  ", (int)PubF.ObjVal(PubF.gHeaderLeft[5]), 60 * (i - 1), (int)PubF.ObjVal(PubF.gHeaderWidth[5]), 60, 4, Color.white, true);
						DrawF.DrawTextScroll(TxtF.Horse_Meter, (int)PubF.ObjVal(PubF.gHeaderLeft[5]) + 133, 60 * (i - 1) - 1, 101, 60, 0, 22, Color.white, PubF.gDefaultColor, 3, false);

						DrawF.DrawSimpleTexture(PubF.TexMA_style_sign_bg, (int)PubF.ObjVal(PubF.gHeaderLeft[6]) + 7, 60 * (i - 1), true);
						// Only the first character of the running method is read; "1" to "4" place
						// the arrow at offsets 7, 33, 59 and 84, and any other value draws no
						// arrow.
						if (PubF.Left((string)PubF.gHORRunningMethod[j], 1) == "1")
							DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)PubF.ObjVal(PubF.gHeaderLeft[6]) + 7, 17 + 60 * (i - 1), true);
						if (PubF.Left((string)PubF.gHORRunningMethod[j], 1) == "2")
							DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)PubF.ObjVal(PubF.gHeaderLeft[6]) + 33, 17 + 60 * (i - 1), true);
						if (PubF.Left((string)PubF.gHORRunningMethod[j], 1) == "3")
							DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)PubF.ObjVal(PubF.gHeaderLeft[6]) + 59, 17 + 60 * (i - 1), true);
						if (PubF.Left((string)PubF.gHORRunningMethod[j], 1) == "4")
							DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, (int)PubF.ObjVal(PubF.gHeaderLeft[6]) + 84, 17 + 60 * (i - 1), true);

						// Weight under gHORBWeight1 is shown blue with a down arrow, over
						// gHORBWeight2 red with an up arrow, and anything between in white.
						if (PubF.ObjVal(PubF.gHORWeight[j]) < PubF.ObjVal(PubF.gHORBWeight1[j]))
						{
							PubF.DrawNumber(PubF.CStr(PubF.gHORWeight[j]), (int)PubF.ObjVal(PubF.gHeaderLeft[7]), 60 * (i - 1), 90, 60, 4, new Color(0.5f, 0.5f, 1), true);
							DrawF.DrawSimpleTexture(PubF.TexMA_arrow_down, (int)PubF.ObjVal(PubF.gHeaderLeft[7]) + 75, 60 * (i - 1) + 17, true);
						}
						else if (PubF.ObjVal(PubF.gHORWeight[j]) > PubF.ObjVal(PubF.gHORBWeight2[j]))
						{
							PubF.DrawNumber(PubF.CStr(PubF.gHORWeight[j]), (int)PubF.ObjVal(PubF.gHeaderLeft[7]), 60 * (i - 1), 90, 60, 4, new Color(1, 0.5f, 0.5f), true);
							DrawF.DrawSimpleTexture(PubF.TexMA_arrow_up, (int)PubF.ObjVal(PubF.gHeaderLeft[7]) + 75, 60 * (i - 1) + 17, true);
						}
						else
							PubF.DrawNumber(PubF.CStr(PubF.gHORWeight[j]), (int)PubF.ObjVal(PubF.gHeaderLeft[7]), 60 * (i - 1), 90, 60, 4, Color.white, true);
					}
					else if (gSelectHorseList ==  2)
					{
						// A max tag is drawn under an ability when its current value equals the
						// stored maximum, compared through the Boo runtime equality because the
						// arrays hold objects.
						if (RuntimeServices.EqualityOperator(PubF.gHORSpeedPer[j], PubF.gHORMaxSpeedPer[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[7]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORPower[j], PubF.gHORMaxPower[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[8]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORGreen[j], PubF.gHORMaxGreen[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[9]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORDirt[j], PubF.gHORMaxDirt[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[10]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORRain[j], PubF.gHORMaxRain[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[11]) + 5, 60 * (i - 1) + 42, true);
					}
					else if (gSelectHorseList ==  3)
					{
						if (RuntimeServices.EqualityOperator(PubF.gHORStarting[j], PubF.gHORMaxStarting[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[5]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORTurnRound[j], PubF.gHORMaxTurnRound[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[6]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORControl[j], PubF.gHORMaxControl[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[7]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORHeart[j], PubF.gHORMaxHeart[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[8]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHOROblique[j], PubF.gHORMaxOblique[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[9]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORClockwise[j], PubF.gHORMaxClockwise[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[10]) + 5, 60 * (i - 1) + 42, true);
						if (RuntimeServices.EqualityOperator(PubF.gHORCounterClock[j], PubF.gHORMaxCounterClock[j])) DrawF.DrawSimpleTexture(PubF.TexMA_tag_max, (int)PubF.ObjVal(PubF.gHeaderLeft[11]) + 5, 60 * (i - 1) + 42, true);
					}

					// Screen-space row rectangle: for row 3 at scroll 100 the top is box top + 110
					// + 120 - 100 = box top + 130.
					ButHorseList[i] = PubF.ARect((int)lBoxData.x + 10, (int)(lBoxData.y + 110 + ((60 * (i - 1)) - gHorseScrollPos.y)), lWidth, 60);

					// Highlights the row whose horse index matches the selected horse, wherever
					// sorting has placed it.
					if (MainScrF.gSelectHorseNo == j) DrawF.Draw_HighLight(0, 60 * (i - 1), lWidth, 60, true);
				}

			}
			GUI.EndScrollView();

			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));

			// While a network process, message box or buy-item dialog is showing, this list takes
			// no input at all.
			if (NetProcessF.gNetProcessStart || MsgBoxF.gShowMsgBox || BuyItemF.gShowBuyItem)
			{

			}
			else
			{
				// Drag scrolling runs before the press checks; MouseDown and MouseUp additionally
				// require CheckNewUserButton to return true.
				MouseMove();
				if (CheckNewUserButton())
				{
					MouseDown();
					MouseUp();
				}
			}

			// Close requests raised by the handlers above take effect here, after the current
			// frame has been drawn.
			if (gCloseHorseList)
			{
				gShowHorseList = false;
				ClearPublicTexture();
			}
		}
	}

	/// <summary>
	/// Returns true only when PubF.gNewUser is zero or below, so any positive value blocks button
	/// presses in the list.
	/// </summary>
	public static bool CheckNewUserButton()
	{
		bool o = false;
		if (PubF.gNewUser > 0)
		{
		}
		else
			o = true;

		return o;
	}

	#region MouseEvent

	/// <summary>
	/// Handles a release and resolves it to at most one action, checked in order: race card, row,
	/// page, close, sort buttons, then the water effect.
	/// </summary>
	public static void MouseUp()
	{
		if (gShowHorseList)
		{
			int i;
			int j;

			lPressPos = ControlF.MouseUpEvent();

			// isPress is cleared before the checks; each matched button sets it so every later
			// check is skipped.
			isPress = false;
			//Check Scroll Table
			if (isPress == false && PubF.CheckInArea(lPressPos, gHorseScrollDispArea))
			{
				for (i = 1; i <= ButRaceCard.Length - 1; i++)
				{
					if (ControlF.isMouseUp(ButRaceCard[i], lPressPos.x, lPressPos.y))
					{
						gCloseHorseList = true;
						// The row index is mapped back to a horse through the sort order before
						// the race card is prepared from its registered race data.
						j = (int)PubF.gHORSortID[i];
						MainScrF.PrepareRaceCard(Convert.ToInt64(PubF.gHORRegisterRaceCount[j]), (int)PubF.gHORRegisterRaceNo[j]); 
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
						break;
					}
				}
			}

			if (isPress == false && PubF.CheckInArea(lPressPos, gHorseScrollDispArea))
			{
				for (i = 1; i <= ButHorseList.Length - 1; i++)
				{
					if (ControlF.isMouseUp(ButHorseList[i], lPressPos.x, lPressPos.y))
					{
						MainScrF.gUpdateStableCam = true;
						// Tapping the row of the already selected horse closes the list; tapping
						// any other row selects that horse and keeps the list open, and both paths
						// ask the stable camera to update.
						if (MainScrF.gSelectHorseNo == (int)PubF.gHORSortID[i]) gCloseHorseList = true;
						else MainScrF.gSelectHorseNo = (int)PubF.gHORSortID[i];
						SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
						isPress = true;
						break;
					}
				}
			}

			if (isPress == false && ControlF.isMouseUp(ButHorseListPage, lPressPos.x, lPressPos.y))
			{
				// Pages cycle 1 to 2 to 3 and back to 1.
				gSelectHorseList++;
				if (gSelectHorseList > 3) gSelectHorseList = 1;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}


			if (isPress == false && ControlF.isMouseUp(ButHorseListClose, lPressPos.x, lPressPos.y))
			{
				MainScrF.gUpdateStableCam = true;
				gCloseHorseList = true;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}

			// Sort buttons only respond when gHORID holds more than one entry, which with slot 0
			// unused means at least one horse.
			if (PubF.gHORID.length > 1)
			{
				if (isPress == false && ControlF.isMouseUp(ButSortID, lPressPos.x, lPressPos.y))
				{
					// Each sort button toggles between its odd and even code: clicking ID while on
					// 19 gives 20, while on any other code gives 19.
					if (PubF.gHORSortBy == 19) PubF.gHORSortBy = 20;
					else PubF.gHORSortBy = 19;
					SortHorseList();
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					isPress = true;
				}

				if (isPress == false && ControlF.isMouseUp(ButSortName, lPressPos.x, lPressPos.y))
				{
					if (PubF.gHORSortBy == 1) PubF.gHORSortBy = 2;
					else PubF.gHORSortBy = 1;
					SortHorseList();
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					isPress = true;
				}

				if (isPress == false && ControlF.isMouseUp(ButSortPoint, lPressPos.x, lPressPos.y))
				{
					if (PubF.gHORSortBy == 3) PubF.gHORSortBy = 4;
					else PubF.gHORSortBy = 3;
					SortHorseList();
					SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
					isPress = true;
				}

				// Only sort buttons belonging to the current page are tested, since the others
				// were not redrawn this frame and hold stale rectangles.
				if (gSelectHorseList == 1)
				{
					if (isPress == false && ControlF.isMouseUp(ButSortRunningMethod, lPressPos.x, lPressPos.y))
					{
						if (PubF.gHORSortBy == 9) PubF.gHORSortBy = 10;
						else PubF.gHORSortBy = 9;
						SortHorseList();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
					}

					if (isPress == false && ControlF.isMouseUp(ButSortDistance, lPressPos.x, lPressPos.y))
					{
						if (PubF.gHORSortBy == 15) PubF.gHORSortBy = 16;
						else PubF.gHORSortBy = 15;
						SortHorseList();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
					}

					if (isPress == false && ControlF.isMouseUp(ButSortSex, lPressPos.x, lPressPos.y))
					{
						if (PubF.gHORSortBy == 11) PubF.gHORSortBy = 12;
						else PubF.gHORSortBy = 11;
						SortHorseList();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
					}

					if (isPress == false && ControlF.isMouseUp(ButSortAge, lPressPos.x, lPressPos.y))
					{
						if (PubF.gHORSortBy == 13) PubF.gHORSortBy = 14;
						else PubF.gHORSortBy = 13;
						SortHorseList();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
					}

					if (isPress == false && ControlF.isMouseUp(ButSortWeight, lPressPos.x, lPressPos.y))
					{
						if (PubF.gHORSortBy == 17) PubF.gHORSortBy = 18;
						else PubF.gHORSortBy = 17;
						SortHorseList();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
					}
				}
				else if (gSelectHorseList ==  2)
				{
					if (isPress == false && ControlF.isMouseUp(ButSortCondition, lPressPos.x, lPressPos.y))
					{
						if (PubF.gHORSortBy == 5) PubF.gHORSortBy = 6;
						else PubF.gHORSortBy = 5;
						SortHorseList();
						SoundF.SoundPlay(0, SoundF.AudClick, SoundF.gSoundVolume, false);
						isPress = true;
					}
				}
			}
		}

		// This check sits outside the visibility test, so a release on PubF.ButWater starts the
		// water effect at the press point for 250 even when the list is hidden.
		if (isPress == false && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
	}

	/// <summary>
	/// Records pressed states for drawing only; no action is taken until MouseUp.
	/// </summary>
	public static void MouseDown()
	{
		if (gShowHorseList)
		{
			int i;

			lPressPos = ControlF.MouseDownEvent();

			gMDHorseListPage = ControlF.isMouseDown(ButHorseListPage, lPressPos.x, lPressPos.y);

			// All race-card pressed flags are cleared first, so a press outside the viewport
			// leaves none of them shown as pushed.
			for (i = 1; i < gMDRaceCard.Length; i++)
			{
				gMDRaceCard[i] = false;
			}

			
			if (PubF.CheckInArea(lPressPos, gHorseScrollDispArea))
			{
				for (i = 1; i < gMDRaceCard.Length; i++)
				{
					gMDRaceCard[i] = ControlF.isMouseDown(ButRaceCard[i], lPressPos.x, lPressPos.y);
				}
			}
		}
	}


	/// <summary>
	/// Applies the drag offset reported by ControlF to the vertical scroll position and returns
	/// false in both paths.
	/// </summary>
	public static bool MouseMove()
	{
		if (gShowHorseList && ControlF.gMouseMove)
		{
			Event lEvent = Event.current;

			lPressPos = ControlF.MouseMoveEvent();

			// The viewport rectangle is passed as the drag area, so only drags that ControlF
			// reports for this area move the table.
			gHorseScrollPos.y = gHorseScrollPos.y + ControlF.isMouseMove(PubF.ARect((int)gHorseScrollDispArea.x, (int)gHorseScrollDispArea.y, (int)gHorseScrollDispArea.width, (int)gHorseScrollDispArea.height), lPressPos.x, lPressPos.y);
			// Clearing the flag limits scrolling to once per Update call, even if GUI passes run
			// several times in between.
			ControlF.gMouseMove = false;

			return false;

		}
		return false;
	}

	public static void Update()
	{
		// Re-arms MouseMove for the next GUI pass.
		ControlF.gMouseMove = true;
	}

	#endregion

	#region UsesFunction

	/// <summary>
	/// Rebuilds gHORSortID from gHORSortBy by passing a value array and the current order to
	/// PubF.SortArray, whose last argument selects 1 or 2; codes with no branch, such as 7 and 8,
	/// leave the order unchanged.
	/// </summary>
	public static void SortHorseList()
	{
		// The third argument is true for the name, running method and sex arrays and false for the
		// others.
		if (PubF.gHORSortBy == 1) PubF.gHORSortID = PubF.SortArray(PubF.gHORName, PubF.gHORSortID, true, 1);
		else if (PubF.gHORSortBy == 2) PubF.gHORSortID = PubF.SortArray(PubF.gHORName, PubF.gHORSortID, true, 2);
		else if (PubF.gHORSortBy == 3) PubF.gHORSortID = PubF.SortArray(PubF.gHORPoint, PubF.gHORSortID, false, 1);
		else if (PubF.gHORSortBy == 4) PubF.gHORSortID = PubF.SortArray(PubF.gHORPoint, PubF.gHORSortID, false, 2);
		else if (PubF.gHORSortBy == 5) PubF.gHORSortID = PubF.SortArray(PubF.gHORFit, PubF.gHORSortID, false, 2);
		else if (PubF.gHORSortBy == 6) PubF.gHORSortID = PubF.SortArray(PubF.gHORFit, PubF.gHORSortID, false, 1);
		else if (PubF.gHORSortBy == 9) PubF.gHORSortID = PubF.SortArray(PubF.gHORRunningMethod, PubF.gHORSortID, true, 1);
		else if (PubF.gHORSortBy == 10) PubF.gHORSortID = PubF.SortArray(PubF.gHORRunningMethod, PubF.gHORSortID, true, 2);
		else if (PubF.gHORSortBy == 11) PubF.gHORSortID = PubF.SortArray(PubF.gHORSex, PubF.gHORSortID, true, 1);
		else if (PubF.gHORSortBy == 12) PubF.gHORSortID = PubF.SortArray(PubF.gHORSex, PubF.gHORSortID, true, 2);
		else if (PubF.gHORSortBy == 13) PubF.gHORSortID = PubF.SortArray(PubF.gHORAge, PubF.gHORSortID, false, 1);
		else if (PubF.gHORSortBy == 14) PubF.gHORSortID = PubF.SortArray(PubF.gHORAge, PubF.gHORSortID, false, 2);
		else if (PubF.gHORSortBy == 15) PubF.gHORSortID = PubF.SortArray(PubF.gHORDistance, PubF.gHORSortID, false, 1);
		else if (PubF.gHORSortBy == 16) PubF.gHORSortID = PubF.SortArray(PubF.gHORDistance, PubF.gHORSortID, false, 2);
		else if (PubF.gHORSortBy == 17) PubF.gHORSortID = PubF.SortArray(PubF.gHORWeight, PubF.gHORSortID, false, 1);
		else if (PubF.gHORSortBy == 18) PubF.gHORSortID = PubF.SortArray(PubF.gHORWeight, PubF.gHORSortID, false, 2);
		else if (PubF.gHORSortBy == 19) PubF.gHORSortID = PubF.SortArray(PubF.gHORNo, PubF.gHORSortID, false, 1);
		else if (PubF.gHORSortBy == 20) PubF.gHORSortID = PubF.SortArray(PubF.gHORNo, PubF.gHORSortID, false, 2);
	}

	#endregion

	#region LoadCloseTexture

	public static void LoadPublicTexture()
	{

	}

	/// <summary>
	/// Called when the list closes and only writes a debug log line.
	/// </summary>
	public static void ClearPublicTexture()
	{
		Debug.Log("HorseListF.ClearPublicTexture");
	}

	#endregion
}
