/*
 * Draws the detail panel for the horse at index gSelectHorseNo, reading its stats from the PubF
 * arrays indexed by that number. Item bonuses are applied to the stats first. When
 * gSelectHorseInfo is 3 or 5, the pending lHorseChange_* deltas are then applied to copies, so
 * rows can show the current and preview values side by side. After the fixed frame, title and
 * status stamp, at most one scrolling page is drawn: the gSelectHorseInfo 6 change summary, or the
 * info, record or cup page chosen by gHorseDetailScreen. Each page stores its button hit
 * rectangles and its measured content height in fields for the next pass.
 */
using UnityEngine;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// All locals are rebuilt from the shared arrays on every call. The only things that outlast
	/// the call are the button rectangles, scroll positions and scroll content heights written to
	/// fields.
	/// </summary>
	public virtual void Draw_HorseDetail()
	{
		// posX and posY act as the drawing cursor inside the scroll view. Most rows reset posX to
		// 20 and advance posY by the row height, usually 35 to 50 pixels.
		int posY = 0;
		int posX = 0;
		int grade = 0;
		int cupIndex = 0;
		int index = 0;
		string recordChar = string.Empty;
		string resultChar = string.Empty;
		int champFlag = 0;
		// Current values are cast to int from the per-horse arrays. period stays text because it
		// is compared as a string and passed to PubF helpers as one.
		int weight = (int)PubF.gHORWeight[gSelectHorseNo];
		int allowTrain = (int)PubF.gHORAllowTrain[gSelectHorseNo];
		int minDistance = (int)PubF.gHORMinDistance[gSelectHorseNo];
		int maxDistance = (int)PubF.gHORMaxDistance[gSelectHorseNo];
		int speed = (int)PubF.gHORSpeedPer[gSelectHorseNo];
		int power = (int)PubF.gHORPower[gSelectHorseNo];
		int green = (int)PubF.gHORGreen[gSelectHorseNo];
		int dirt = (int)PubF.gHORDirt[gSelectHorseNo];
		int rain = (int)PubF.gHORRain[gSelectHorseNo];
		int starting = (int)PubF.gHORStarting[gSelectHorseNo];
		int turnRound = (int)PubF.gHORTurnRound[gSelectHorseNo];
		int control = (int)PubF.gHORControl[gSelectHorseNo];
		int heart = (int)PubF.gHORHeart[gSelectHorseNo];
		int oblique = (int)PubF.gHOROblique[gSelectHorseNo];
		int fit = (int)PubF.gHORFit[gSelectHorseNo];
		int fitNo = (int)PubF.gHORFitNo[gSelectHorseNo];
		int clockwise = (int)PubF.gHORClockwise[gSelectHorseNo];
		int counterClock = (int)PubF.gHORCounterClock[gSelectHorseNo];
		string period = PubF.gHORPeriod[gSelectHorseNo].ToString();
		int bornFlag = (int)PubF.gHORBornFlag[gSelectHorseNo];
		// The twelve per-horse slots gHORHA through gHORHL are passed to PubF.getItemValue before
		// any PubF.gItemAdd* value is read below.
		PubF.getItemValue((int)PubF.gHORHA[gSelectHorseNo], (int)PubF.gHORHB[gSelectHorseNo], (int)PubF.gHORHC[gSelectHorseNo], (int)PubF.gHORHD[gSelectHorseNo], (int)PubF.gHORHE[gSelectHorseNo], (int)PubF.gHORHF[gSelectHorseNo], (int)PubF.gHORHG[gSelectHorseNo], (int)PubF.gHORHH[gSelectHorseNo], (int)PubF.gHORHI[gSelectHorseNo], (int)PubF.gHORHJ[gSelectHorseNo], (int)PubF.gHORHK[gSelectHorseNo], (int)PubF.gHORHL[gSelectHorseNo]);
		// Each ability gets its item bonus through AddControl, with 0 and the horse's own gHORMax*
		// value as the last two arguments. Weight, tiredness, distances, fit, period and the
		// breeding value get no item bonus.
		speed = AddControl(speed, PubF.gItemAddSpeed, 0, (int)PubF.gHORMaxSpeedPer[gSelectHorseNo]);
		power = AddControl(power, PubF.gItemAddPower, 0, (int)PubF.gHORMaxPower[gSelectHorseNo]);
		green = AddControl(green, PubF.gItemAddGreen, 0, (int)PubF.gHORMaxGreen[gSelectHorseNo]);
		dirt = AddControl(dirt, PubF.gItemAddDirt, 0, (int)PubF.gHORMaxDirt[gSelectHorseNo]);
		rain = AddControl(rain, PubF.gItemAddRain, 0, (int)PubF.gHORMaxRain[gSelectHorseNo]);
		starting = AddControl(starting, PubF.gItemAddStarting, 0, (int)PubF.gHORMaxStarting[gSelectHorseNo]);
		turnRound = AddControl(turnRound, PubF.gItemAddTurnRound, 0, (int)PubF.gHORMaxTurnRound[gSelectHorseNo]);
		control = AddControl(control, PubF.gItemAddControl, 0, (int)PubF.gHORMaxControl[gSelectHorseNo]);
		heart = AddControl(heart, PubF.gItemAddHeart, 0, (int)PubF.gHORMaxHeart[gSelectHorseNo]);
		oblique = AddControl(oblique, PubF.gItemAddOblique, 0, (int)PubF.gHORMaxOblique[gSelectHorseNo]);
		clockwise = AddControl(clockwise, PubF.gItemAddClockwise, 0, (int)PubF.gHORMaxClockwise[gSelectHorseNo]);
		counterClock = AddControl(counterClock, PubF.gItemAddCounterClock, 0, (int)PubF.gHORMaxCounterClock[gSelectHorseNo]);
		// The new* copies start equal to the item-adjusted values and stay equal when no preview
		// is active. The drawing code below uses that equality to skip arrows and second values.
		int newWeight = weight;
		int newAllowTrain = allowTrain;
		int newMinDistance = minDistance;
		int newMaxDistance = maxDistance;
		int newSpeed = speed;
		int newPower = power;
		int newGreen = green;
		int newDirt = dirt;
		int newRain = rain;
		int newStarting = starting;
		int newTurnRound = turnRound;
		int newControl = control;
		int newHeart = heart;
		int newOblique = oblique;
		int newFit = fit;
		int newFitNo = fitNo;
		int newClockwise = clockwise;
		int newCounterClock = counterClock;
		string newPeriod = period;
		int newBornFlag = bornFlag;
		// champFlag is read only on the record page, where a value of 1 is one of the conditions
		// for the championship header.
		champFlag = CheckHorseChamp(gSelectHorseNo);
		// Modes 3 and 5 preview the pending changes held in the lHorseChange_* fields; only the
		// local new* copies are changed, never the horse arrays.
		if (gSelectHorseInfo == 3 || gSelectHorseInfo == 5)
		{
			// Weight and the two distance limits use fixed bounds (900 to 1500, 1000 to 1800, 1200
			// to 3200), and tiredness uses 0 to 100. The abilities below use each horse's own
			// maximum instead.
			newWeight = AddControl(newWeight, lHorseChange_Weight, 900, 1500);
			newAllowTrain = AddControl(newAllowTrain, lHorseChange_AllowTrain, 0, 100);
			newMinDistance = AddControl(newMinDistance, lHorseChange_MinDistance, 1000, 1800);
			newMaxDistance = AddControl(newMaxDistance, lHorseChange_MaxDistance, 1200, 3200);
			newSpeed = AddControl(newSpeed, lHorseChange_Speed, 0, (int)PubF.gHORMaxSpeedPer[gSelectHorseNo]);
			newPower = AddControl(newPower, lHorseChange_Power, 0, (int)PubF.gHORMaxPower[gSelectHorseNo]);
			newGreen = AddControl(newGreen, lHorseChange_Green, 0, (int)PubF.gHORMaxGreen[gSelectHorseNo]);
			newDirt = AddControl(newDirt, lHorseChange_Dirt, 0, (int)PubF.gHORMaxDirt[gSelectHorseNo]);
			newRain = AddControl(newRain, lHorseChange_Rain, 0, (int)PubF.gHORMaxRain[gSelectHorseNo]);
			newStarting = AddControl(newStarting, lHorseChange_Starting, 0, (int)PubF.gHORMaxStarting[gSelectHorseNo]);
			newTurnRound = AddControl(newTurnRound, lHorseChange_TurnRound, 0, (int)PubF.gHORMaxTurnRound[gSelectHorseNo]);
			newControl = AddControl(newControl, lHorseChange_Control, 0, (int)PubF.gHORMaxControl[gSelectHorseNo]);
			newHeart = AddControl(newHeart, lHorseChange_Heart, 0, (int)PubF.gHORMaxHeart[gSelectHorseNo]);
			newOblique = AddControl(newOblique, lHorseChange_Oblique, 0, (int)PubF.gHORMaxOblique[gSelectHorseNo]);
			newClockwise = AddControl(newClockwise, lHorseChange_Clockwise, 0, (int)PubF.gHORMaxClockwise[gSelectHorseNo]);
			newCounterClock = AddControl(newCounterClock, lHorseChange_CounterClock, 0, (int)PubF.gHORMaxCounterClock[gSelectHorseNo]);
			// The period is replaced outright rather than adjusted, so the period row shows its
			// arrow whenever lHorseChange_Period differs from the stored text.
			newPeriod = lHorseChange_Period;
			// Fit direction depends on the flag: if gHORFitNo is 0, or lHorseChange_FitNoChange is
			// 1, the delta raises fit and the flag ends at 0. Otherwise some training choices keep
			// fit unchanged, and the remaining cases lower it.
			if ((int)PubF.gHORFitNo[gSelectHorseNo] == 0 || lHorseChange_FitNoChange == 1)
			{
				newFit += lHorseChange_Fit;
				newFitNo = 0;
			}
			else if (gTrainingNew_NormalHard == 1 && gTrainingNew_SingleDouble == 1 || (gTrainingNew_Train == 5 || gTrainingNew_Train == 6))
			{
				// Reached when (gTrainingNew_NormalHard is 1 and gTrainingNew_SingleDouble is 1)
				// or gTrainingNew_Train is 5 or 6, since && binds tighter than ||. Fit keeps its
				// value and only the flag is cleared.
				newFitNo = 0;
			}
			else
			{
				// In the remaining case the delta is subtracted and the flag is set to 1.
				newFit -= lHorseChange_Fit;
				newFitNo = 1;
			}
			// Out-of-range results are folded back. Anything below 0 becomes 0, while a result
			// above 100 is mirrored off 100 and the flag set to 1; for example 120 becomes 100 -
			// 20 = 80 with newFitNo 1.
			if (newFit < 0)
			{
				newFit = 0;
			}
			else if (newFit > 100)
			{
				newFit -= 100;
				newFit = 100 - newFit;
				newFitNo = 1;
			}
		}
		// boxPos is the panel's top-left corner (470, 70); only its x and y are used.
		Vector4 boxPos = new Vector4();
		// The frame, close button and pencil are drawn at fixed positions before any scroll view
		// begins, so they stay in place while the page scrolls.
		DrawF.DrawSimpleTexture(PubF.TexMA_box_leather_bg, 470, 70);
		DrawF.DrawSimpleTexture(PubF.TexMA_btn_no_w46_box_leather, 1037, 50);
		DrawF.DrawSimpleTexture(TexMA_box_leather_bg_pencil, 1040, 370);
		// The pencil opens the horse's comment for editing.
		ButHorseComment = PubF.ARect(1040, 370, TexMA_box_leather_bg_pencil.width, TexMA_box_leather_bg_pencil.height);
		// The close button's hit rectangle covers the same 46 by 46 area as the button drawn
		// above.
		ButHorseDetailClose = PubF.ARect(1037, 50, 46, 46);
		boxPos.x = 470;
		boxPos.y = 70;
		posX = 20;
		posY = 0;
		// The name is drawn in the title strip, and any status stamp below is drawn at the same
		// left offset, over the start of the name.
		DrawF.DrawText(PubF.gHORName[gSelectHorseNo].ToString(), (int)(boxPos.x + 20), (int)(boxPos.y + 12), 550, 46, new Vector3(1, 1, 0), Color.black, PubF.gDefaultColor, 4);
		// At most one status stamp is drawn, checked in priority order: racing state 1, racing
		// state 2, registered for a race, then the training-month test together with gHORTrain1
		// equal to 8.
		if (RaceF.CheckisRacing(gSelectHorseNo) == 1)
		{
			DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_1, (int)(boxPos.x + 20), (int)(boxPos.y + 10));
		}
		else if (RaceF.CheckisRacing(gSelectHorseNo) == 2)
		{
			DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_3, (int)(boxPos.x + 20), (int)(boxPos.y + 10));
		}
		else if (RaceF.CheckHorseRegister(gSelectHorseNo))
		{
			DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_2, (int)(boxPos.x + 20), (int)(boxPos.y + 10));
		}
		else if (!(PubF.ObjVal(PubF.gHORTrainMonth[gSelectHorseNo]) < PubF.gNoofWeek) && (int)PubF.gHORTrain1[gSelectHorseNo] == 8)
		{
			// The negated test means gHORTrainMonth is at least gNoofWeek.
			DrawF.DrawSimpleTexture(PubF.TexLC_memu_stamp_4, (int)(boxPos.x + 20), (int)(boxPos.y + 10));
		}
		// horseStatus is computed once and used in two places. On page 6 a value below 2 adds the
		// item rule row, and on the info page a value of 3 turns the period text red and animates
		// the growth mark.
		int horseStatus = PubF.CheckHorseStatus(period, (int)PubF.gHORAge[gSelectHorseNo]);
		// Mode 6 is checked before gHorseDetailScreen and shares the info page's scroll position
		// and content rectangle.
		if (gSelectHorseInfo == 6)
		{
			// The visible scroll window is 590 by 470 and starts 76 pixels below the panel top,
			// under the title strip.
			gHorseDetailScrollDispArea = new Rect(boxPos.x, boxPos.y + 76, 590, 470);
			// The scale from PubF.ALeft(1) and PubF.ATop(1) lasts only until the unit-scale reset
			// after EndScrollView, so drawing after the scroll view uses unit scale again.
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			// BeginScrollView receives the content height stored at the end of the previous call.
			// A change in the number of rows therefore reaches the scroll range one pass later.
			gHorseDetailScrollPos = GUI.BeginScrollView(gHorseDetailScrollDispArea, gHorseDetailScrollPos, gHorseDetailScrollArea, GUIStyle.none, GUIStyle.none);
			posX = 20;
			posY = 5;
			if (horseStatus < 2)
			{
				DrawF.DrawTextScroll(TxtF.Horse_ItemRule, posX + 10, posY, 500, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				// Each row rule is drawn one pixel above the row's top edge, from x 16 across 553
				// pixels. The same pattern is repeated throughout the method.
				PubF.Draw_Line(1, 16, posY - 1, 553);
				posY += 35;
			}
			// gTrainingNew_Hospital values 1 to 5 select the entry used from each of the nine
			// TxtF.Horse_ItemName arrays; any other value skips all nine rows.
			if (gTrainingNew_Hospital >= 1 && gTrainingNew_Hospital <= 5)
			{
				int hospital = gTrainingNew_Hospital;
				DrawF.DrawTextScroll(TxtF.Horse_ItemName1[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName2[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName3[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName4[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName5[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName6[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName7[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName8[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_ItemName9[hospital], posX + 10, posY, 530, 35, 0, 24, Color.black, PubF.gDefaultColor, 3);
				posY += 35;
				PubF.Draw_Line(1, 16, posY - 1, 553);
			}
			// Two rules two pixels apart form the double divider between sections, and the
			// following 35 pixels leave an empty row.
			PubF.Draw_Line(1, 16, posY - 1, 553);
			posY += 2;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			posY += 35;
			// Change rows appear only when a hospital result is pending and gTrainingNew_Hospital
			// is 0. Each block compares a gOld_* value with the current array value and draws a
			// 40-pixel row only when they differ, so unchanged stats take no space.
			if (gTrainingNew_Hospital_Result && gTrainingNew_Hospital == 0)
			{
				PubF.Draw_Line(1, 16, posY - 1, 553);
				if (gOld_HORSpeedPer != (int)PubF.gHORSpeedPer[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Speed, gOld_HORSpeedPer, (int)PubF.gHORSpeedPer[gSelectHorseNo], (int)PubF.gHORMaxSpeedPer[gSelectHorseNo], (int)PubF.gHORSpeedPerFlag[gSelectHorseNo], posX, posY, true);
					// The third argument of Draw_SpeedPowerBar selects the bar kind: 1 for speed,
					// 2 for power, 3 for every other ability, and 4 for the breeding value.
					Draw_SpeedPowerBar(posX + 190, posY, 1, gOld_HORSpeedPer, (int)PubF.gHORSpeedPer[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORPower != (int)PubF.gHORPower[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Power, gOld_HORPower, (int)PubF.gHORPower[gSelectHorseNo], (int)PubF.gHORMaxPower[gSelectHorseNo], (int)PubF.gHORPowerFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 2, gOld_HORPower, (int)PubF.gHORPower[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORGreen != (int)PubF.gHORGreen[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Green, gOld_HORGreen, (int)PubF.gHORGreen[gSelectHorseNo], (int)PubF.gHORMaxGreen[gSelectHorseNo], (int)PubF.gHORGreenFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORGreen, (int)PubF.gHORGreen[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORDirt != (int)PubF.gHORDirt[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Dirt, gOld_HORDirt, (int)PubF.gHORDirt[gSelectHorseNo], (int)PubF.gHORMaxDirt[gSelectHorseNo], (int)PubF.gHORDirtFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORDirt, (int)PubF.gHORDirt[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORRain != (int)PubF.gHORRain[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Rain, gOld_HORRain, (int)PubF.gHORRain[gSelectHorseNo], (int)PubF.gHORMaxRain[gSelectHorseNo], (int)PubF.gHORRainFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORRain, (int)PubF.gHORRain[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORStarting != (int)PubF.gHORStarting[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Starting, gOld_HORStarting, (int)PubF.gHORStarting[gSelectHorseNo], (int)PubF.gHORMaxStarting[gSelectHorseNo], (int)PubF.gHORStartingFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORStarting, (int)PubF.gHORStarting[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORControl != (int)PubF.gHORControl[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Control, gOld_HORControl, (int)PubF.gHORControl[gSelectHorseNo], (int)PubF.gHORMaxControl[gSelectHorseNo], (int)PubF.gHORControlFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORControl, (int)PubF.gHORControl[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORTurnRound != (int)PubF.gHORTurnRound[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_TurnRound, gOld_HORTurnRound, (int)PubF.gHORTurnRound[gSelectHorseNo], (int)PubF.gHORMaxTurnRound[gSelectHorseNo], (int)PubF.gHORTurnRoundFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORTurnRound, (int)PubF.gHORTurnRound[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORHeart != (int)PubF.gHORHeart[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Heart, gOld_HORHeart, (int)PubF.gHORHeart[gSelectHorseNo], (int)PubF.gHORMaxHeart[gSelectHorseNo], (int)PubF.gHORHeartFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORHeart, (int)PubF.gHORHeart[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORClockwise != (int)PubF.gHORClockwise[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Clockwise, gOld_HORClockwise, (int)PubF.gHORClockwise[gSelectHorseNo], (int)PubF.gHORMaxClockwise[gSelectHorseNo], (int)PubF.gHORClockwiseFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORClockwise, (int)PubF.gHORClockwise[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORCounterClock != (int)PubF.gHORCounterClock[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_CounterClock, gOld_HORCounterClock, (int)PubF.gHORCounterClock[gSelectHorseNo], (int)PubF.gHORMaxCounterClock[gSelectHorseNo], (int)PubF.gHORCounterClockFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HORCounterClock, (int)PubF.gHORCounterClock[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HOROblique != (int)PubF.gHOROblique[gSelectHorseNo])
				{
					Draw_Ability(TxtF.Horse_Oblique, gOld_HOROblique, (int)PubF.gHOROblique[gSelectHorseNo], (int)PubF.gHORMaxOblique[gSelectHorseNo], (int)PubF.gHORObliqueFlag[gSelectHorseNo], posX, posY, true);
					Draw_SpeedPowerBar(posX + 190, posY, 3, gOld_HOROblique, (int)PubF.gHOROblique[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				if (gOld_HORBornFlag != (int)PubF.gHORBornFlag[gSelectHorseNo])
				{
					// The breeding value row has no Draw_Ability cell, so its label is drawn
					// directly and its bar starts 110 pixels in instead of 190.
					DrawF.DrawTextScroll(TxtF.Horse_BornFlag, posX, posY, 100, 40, 0, 24, Color.black, PubF.gDefaultColor, 4);
					Draw_SpeedPowerBar(posX + 110, posY, 4, gOld_HORBornFlag, (int)PubF.gHORBornFlag[gSelectHorseNo]);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				// A distance change shows two rows, the previous range and then the new range, if
				// either limit changed.
				if (gOld_gHORMinDistance != (int)PubF.gHORMinDistance[gSelectHorseNo] || gOld_gHORMaxDistance != (int)PubF.gHORMaxDistance[gSelectHorseNo])
				{
					DrawF.DrawTextScroll(TxtF.Horse_Distance, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
					PubF.DrawNumber(gOld_gHORMinDistance + "-" + gOld_gHORMaxDistance, posX + 110, posY, 400, 35, 3, Color.blue);
					// The metre label sits at a fixed 232 pixels past the row start, regardless of
					// how wide the range text is.
					DrawF.DrawTextScroll(TxtF.Horse_Meter, posX + 232, posY, 40, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
					posX = 20;
					posY += 40;
					PubF.Draw_Line(1, 16, posY - 1, 553);
					DrawF.DrawTextScroll(TxtF.Horse_NewDistance, posX, posY, 100, 35, 0, 24, Color.red, PubF.gDefaultColor, 4);
					PubF.DrawNumber(PubF.gHORMinDistance[gSelectHorseNo] + "-" + PubF.gHORMaxDistance[gSelectHorseNo], posX + 110, posY, 400, 35, 3, Color.blue);
					DrawF.DrawTextScroll(TxtF.Horse_Meter, posX + 232, posY, 40, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
				}
			}
			// Blank ruled rows fill the page down to y 550, so a short summary still looks like a
			// full lined sheet. Starting from posY 500, for example, rules go at 500 and 535, and
			// the loop exits with posY 570.
			for (; posY <= 550; posY += 35)
			{
				PubF.Draw_Line(1, 16, posY - 1, 553);
			}
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			// Because the loop exits only once posY passes 550, the stored content height is
			// always taller than the 470-pixel window.
			gHorseDetailScrollArea.height = posY;
		}
		else if (gHorseDetailScreen == 0)
		{
			// The info page uses the same scroll position and content rectangle as mode 6.
			gHorseDetailScrollDispArea = new Rect(boxPos.x, boxPos.y + 76, 590, 470);
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			gHorseDetailScrollPos = GUI.BeginScrollView(gHorseDetailScrollDispArea, gHorseDetailScrollPos, gHorseDetailScrollArea, GUIStyle.none, GUIStyle.none);
			posX = 20;
			posY = 5;
			// Draw_Line with 1 draws the full-width row rules; with 2 it draws the column
			// separators, which here run 180 pixels down through the top five rows.
			PubF.Draw_Line(2, posX + 100, posY, 180);
			PubF.Draw_Line(2, posX + 328, posY, 180);
			PubF.Draw_Line(2, posX + 330, posY, 180);
			PubF.Draw_Line(2, posX + 430, posY, 180);
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_Star, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			grade = (int)PubF.gHORGrade[gSelectHorseNo];
			PubF.DrawHorseStar((int)PubF.gHORBorn[gSelectHorseNo], grade, (int)PubF.gHORGradePer[gSelectHorseNo], posX + 110, posY - 13);
			// The right-hand column starts 330 pixels to the right, and posX goes back to 20 at
			// the start of each row.
			posX += 330;
			DrawF.DrawTextScroll(TxtF.Horse_Point, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			PubF.DrawNumber(PubF.gHORPoint[gSelectHorseNo].ToString(), posX + 110, posY, 160, 35, 3, Color.blue);
			posX = 20;
			posY += 35;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_Age, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			DrawF.DrawTextScroll(PubF.getHorseAgeStr((int)PubF.gHORAge[gSelectHorseNo]), posX + 110, posY, 80, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
			posX += 330;
			DrawF.DrawTextScroll(TxtF.Horse_Sex, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			// The sex icon comes from PubF.getSpecialHorseTex, given the sex text and gHORHR. The
			// label beside it is drawn only for "M" or "F"; any other value gets an icon alone.
			DrawF.DrawSimpleTexture(PubF.getSpecialHorseTex(PubF.gHORSex[gSelectHorseNo].ToString(), (int)PubF.gHORHR[gSelectHorseNo]), posX + 111, posY);
			if ((string)PubF.gHORSex[gSelectHorseNo] == "M")
			{
				DrawF.DrawTextScroll(TxtF.Horse_SexM, posX + 155, posY, 80, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
			}
			else if ((string)PubF.gHORSex[gSelectHorseNo] == "F")
			{
				DrawF.DrawTextScroll(TxtF.Horse_SexF, posX + 155, posY, 80, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
			}
			posX = 20;
			posY += 35;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_Weight, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			// DrawArrowTex is called on every comparable row with the current and preview values,
			// including when the two are equal.
			DrawArrowTex(posX + 75, posY, weight, newWeight);
			// Weight bands: below gHORBWeight1 is dark green with the Less label, above
			// gHORBWeight2 is red with the Over label, and anything from one bound to the other
			// inclusive is blue with the Normal label. With bounds 1000 and 1200, a weight of 1250
			// is red and 1200 is blue.
			if (!(PubF.ObjVal(weight) >= PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo])))
			{
				PubF.DrawNumber(weight.ToString(), posX + 110, posY, 180, 35, 3, new Color(0, 0.5f, 0));
				// The band label sits beside the current value only when there is no preview
				// change; otherwise that space holds the ">" marker and the new value drawn below.
				if (weight == newWeight)
				{
					DrawF.DrawTextScroll("(" + TxtF.Horse_LessHeight + ")", posX + 170, posY, 105, 35, 0, 20, new Color(0, 0.5f, 0), PubF.gDefaultColor, 3);
				}
			}
			else if (!(PubF.ObjVal(weight) <= PubF.ObjVal(PubF.gHORBWeight2[gSelectHorseNo])))
			{
				PubF.DrawNumber(weight.ToString(), posX + 110, posY, 180, 35, 3, Color.red);
				if (weight == newWeight)
				{
					DrawF.DrawTextScroll("(" + TxtF.Horse_OverHeight + ")", posX + 170, posY, 105, 35, 0, 20, Color.red, PubF.gDefaultColor, 3);
				}
			}
			else
			{
				PubF.DrawNumber(weight.ToString(), posX + 110, posY, 180, 35, 3, Color.blue);
				if (weight == newWeight)
				{
					DrawF.DrawTextScroll("(" + TxtF.Horse_NormalHeight + ")", posX + 170, posY, 105, 35, 0, 20, Color.blue, PubF.gDefaultColor, 3);
				}
			}
			if (weight != newWeight)
			{
				DrawF.DrawTextScroll(">", posX + 125, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
				// The preview weight is banded with the same thresholds, so the preview can show a
				// different colour and label than the current weight.
				if (!(PubF.ObjVal(newWeight) >= PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo])))
				{
					PubF.DrawNumber(newWeight.ToString(), posX + 185, posY, 180, 35, 3, new Color(0, 0.5f, 0));
					DrawF.DrawTextScroll("(" + TxtF.Horse_LessHeight + ")", posX + 245, posY, 105, 35, 0, 20, new Color(0, 0.5f, 0), PubF.gDefaultColor, 3);
				}
				else if (!(PubF.ObjVal(newWeight) <= PubF.ObjVal(PubF.gHORBWeight2[gSelectHorseNo])))
				{
					PubF.DrawNumber(newWeight.ToString(), posX + 185, posY, 180, 35, 3, Color.red);
					DrawF.DrawTextScroll("(" + TxtF.Horse_OverHeight + ")", posX + 245, posY, 105, 35, 0, 20, Color.red, PubF.gDefaultColor, 3);
				}
				else
				{
					PubF.DrawNumber(newWeight.ToString(), posX + 185, posY, 180, 35, 3, Color.blue);
					DrawF.DrawTextScroll("(" + TxtF.Horse_NormalHeight + ")", posX + 245, posY, 105, 35, 0, 20, Color.blue, PubF.gDefaultColor, 3);
				}
			}
			posX += 330;
			DrawF.DrawTextScroll(TxtF.Horse_Tired, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			DrawArrowTex(posX + 75, posY, allowTrain, newAllowTrain);
			// Tiredness of 90 percent or more is drawn red, lower values blue; the preview value
			// below follows the same rule.
			if (allowTrain >= 90)
			{
				PubF.DrawNumber(allowTrain + "%", posX + 110, posY, 160, 35, 3, Color.red);
			}
			else
			{
				PubF.DrawNumber(allowTrain + "%", posX + 110, posY, 160, 35, 3, Color.blue);
			}
			if (allowTrain != newAllowTrain)
			{
				// The ">" marker sits 10 pixels further right when the current value is 100 or
				// more, leaving room for the wider figure. The new value then follows 57 pixels
				// after the marker.
				if (allowTrain < 100)
				{
					posX += 110;
				}
				else
				{
					posX += 120;
				}
				DrawF.DrawTextScroll(">", posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
				if (newAllowTrain >= 90)
				{
					PubF.DrawNumber(newAllowTrain + "%", posX + 57, posY, 160, 35, 3, Color.red);
				}
				else
				{
					PubF.DrawNumber(newAllowTrain + "%", posX + 57, posY, 160, 35, 3, Color.blue);
				}
			}
			posX = 20;
			posY += 35;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_Period, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			// The arrow appears when the preview period text differs from the stored text,
			// compared as strings.
			if (newPeriod != PubF.gHORPeriod[gSelectHorseNo].ToString())
			{
				DrawF.DrawTextureShrink(PubF.TexPT_status_arrow[1], posX + 75, posY, 35, 35, 3, PubF.gTimeElapsed);
			}
			// The growth bar is built from a left cap, a 280-pixel stretched middle and a right
			// cap.
			DrawF.DrawSimpleTexture(TexMA_box_growth_bar_1, posX + 110, posY + 2, TexMA_box_growth_bar_1.width, 30);
			DrawF.DrawSimpleTexture(TexMA_box_growth_bar_2, posX + 120, posY + 2, 280, 30);
			DrawF.DrawSimpleTexture(TexMA_box_growth_bar_3, posX + 400, posY + 2, TexMA_box_growth_bar_3.width, 30);
			if (horseStatus == 3)
			{
				DrawF.DrawTextScroll(PubF.getPeriodStatusStr(horseStatus), posX + 440, posY, 225, 35, 0, 22, Color.red, PubF.gDefaultColor, 3);
			}
			else
			{
				DrawF.DrawTextScroll(PubF.getPeriodStatusStr(horseStatus), posX + 440, posY, 225, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
			}
			// The mark position maps (age - 96) over the horse's total weeks for its period onto
			// 270 pixels, capped at 270. With age 150 and 27 total weeks, 54 / 27 * 270 = 540 is
			// capped to 270, which becomes 270 + 20 + 100 = 390 on screen.
			int markX = (int)PubF.Int((PubF.ObjVal(PubF.gHORAge[gSelectHorseNo]) - 96) / PubF.getHorseTotalWeek(period) * 270);
			if (markX > 270)
			{
				markX = 270;
			}
			markX = markX + posX + 100;
			// At status 3 the mark is drawn through DrawTextureShrink with PubF.gTimeElapsed
			// instead of as a static texture.
			if (horseStatus == 3)
			{
				DrawF.DrawTextureShrink(TexMA_box_growth_mark, markX, posY - 2, 50, 40, 3, PubF.gTimeElapsed);
			}
			else
			{
				DrawF.DrawSimpleTexture(TexMA_box_growth_mark, markX, posY - 2, 50, 40);
			}
			// Once the mark is at least 230 pixels past the row start, the period text is placed
			// at x 120 with alignment 3; otherwise it goes at x 110 with alignment 5. In the
			// example above, 390 is past 250, so the first form is used.
			if (markX >= posX + 230)
			{
				DrawF.DrawTextScroll(PubF.getPeriod(period), posX + 120, posY, 290, 35, 0, 22, Color.white, PubF.gDefaultColor, 3);
			}
			else
			{
				DrawF.DrawTextScroll(PubF.getPeriod(period), posX + 110, posY, 290, 35, 0, 22, Color.white, PubF.gDefaultColor, 5);
			}
			posY += 35;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_Distance, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			PubF.DrawNumber(minDistance + "-" + maxDistance, posX + 110, posY, 400, 35, 3, Color.blue);
			DrawF.DrawTextScroll(TxtF.Horse_Meter, posX + 232, posY, 40, 35, 0, 22, Color.blue, PubF.gDefaultColor, 3);
			posX += 330;
			DrawF.DrawTextScroll(TxtF.Horse_RunningMethod, posX, posY, 100, 35, 0, 24, Color.black, PubF.gDefaultColor, 4);
			DrawF.DrawSimpleTexture(PubF.TexMA_style_sign_bg, posX + 104, posY - 11);
			// Only the first character of gHORRunningMethod is read. Values 1 to 4 place the arrow
			// 27 pixels apart starting at x 101, and any other character draws no arrow.
			if (PubF.Left((string)PubF.gHORRunningMethod[gSelectHorseNo], 1) == "1")
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, posX + 101, posY + 5);
			}
			else if (PubF.Left((string)PubF.gHORRunningMethod[gSelectHorseNo], 1) == "2")
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, posX + 128, posY + 5);
			}
			else if (PubF.Left((string)PubF.gHORRunningMethod[gSelectHorseNo], 1) == "3")
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, posX + 155, posY + 5);
			}
			else if (PubF.Left((string)PubF.gHORRunningMethod[gSelectHorseNo], 1) == "4")
			{
				DrawF.DrawSimpleTexture(PubF.TexMA_style_arrow1, posX + 182, posY + 5);
			}
			posX = 20;
			// A 50-pixel step with rules 10 and 8 pixels above the new row forms the double
			// divider before the ability section.
			posY += 50;
			PubF.Draw_Line(1, 16, posY - 10, 553);
			PubF.Draw_Line(1, 16, posY - 8, 553);
			PubF.Draw_Line(2, posX + 100, posY - 8, 290);
			// Fit is passed raw next to its preview value and flag, since fit gets no item bonus.
			Draw_Fit(TxtF.Horse_Fit, fit, newFit, newFitNo, posX, posY, true, true);
			posX = 20;
			posY += 41;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			Draw_Ability(TxtF.Horse_Speed, speed, newSpeed, (int)PubF.gHORMaxSpeedPer[gSelectHorseNo], (int)PubF.gHORSpeedPerFlag[gSelectHorseNo], posX, posY, true);
			Draw_SpeedPowerBar(posX + 190, posY, 1, speed, newSpeed);
			posX = 20;
			posY += 41;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			Draw_Ability(TxtF.Horse_Power, power, newPower, (int)PubF.gHORMaxPower[gSelectHorseNo], (int)PubF.gHORPowerFlag[gSelectHorseNo], posX, posY, true);
			Draw_SpeedPowerBar(posX + 190, posY, 2, power, newPower);
			posX = 20;
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			// Multi-column ability rows place cells 190 pixels apart. These separators run 161
			// pixels down through the next four rows.
			PubF.Draw_Line(2, posX + 190, posY - 1, 161);
			PubF.Draw_Line(2, posX + 290, posY - 1, 161);
			PubF.Draw_Line(2, posX + 380, posY - 1, 161);
			PubF.Draw_Line(2, posX + 480, posY - 1, 161);
			Draw_Ability(TxtF.Horse_Green, green, newGreen, (int)PubF.gHORMaxGreen[gSelectHorseNo], (int)PubF.gHORGreenFlag[gSelectHorseNo], posX, posY, true);
			posX += 190;
			Draw_Ability(TxtF.Horse_Dirt, dirt, newDirt, (int)PubF.gHORMaxDirt[gSelectHorseNo], (int)PubF.gHORDirtFlag[gSelectHorseNo], posX, posY, true);
			posX += 190;
			Draw_Ability(TxtF.Horse_Rain, rain, newRain, (int)PubF.gHORMaxRain[gSelectHorseNo], (int)PubF.gHORRainFlag[gSelectHorseNo], posX, posY, true);
			posX = 20;
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			Draw_Ability(TxtF.Horse_Starting, starting, newStarting, (int)PubF.gHORMaxStarting[gSelectHorseNo], (int)PubF.gHORStartingFlag[gSelectHorseNo], posX, posY, true);
			posX += 190;
			Draw_Ability(TxtF.Horse_TurnRound, turnRound, newTurnRound, (int)PubF.gHORMaxTurnRound[gSelectHorseNo], (int)PubF.gHORTurnRoundFlag[gSelectHorseNo], posX, posY, true);
			posX += 190;
			Draw_Ability(TxtF.Horse_Control, control, newControl, (int)PubF.gHORMaxControl[gSelectHorseNo], (int)PubF.gHORControlFlag[gSelectHorseNo], posX, posY, true);
			posY += 40;
			posX = 20;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			Draw_Ability(TxtF.Horse_Heart, heart, newHeart, (int)PubF.gHORMaxHeart[gSelectHorseNo], (int)PubF.gHORHeartFlag[gSelectHorseNo], posX, posY, true);
			posX += 190;
			Draw_Ability(TxtF.Horse_Oblique, oblique, newOblique, (int)PubF.gHORMaxOblique[gSelectHorseNo], (int)PubF.gHORObliqueFlag[gSelectHorseNo], posX, posY, true);
			posY += 40;
			posX = 20;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			Draw_Ability(TxtF.Horse_Clockwise, clockwise, newClockwise, (int)PubF.gHORMaxClockwise[gSelectHorseNo], (int)PubF.gHORClockwiseFlag[gSelectHorseNo], posX, posY, true);
			posX += 190;
			Draw_Ability(TxtF.Horse_CounterClock, counterClock, newCounterClock, (int)PubF.gHORMaxCounterClock[gSelectHorseNo], (int)PubF.gHORCounterClockFlag[gSelectHorseNo], posX, posY, true);
			posX = 20;
			posY += 50;
			PubF.Draw_Line(1, 16, posY - 10, 553);
			PubF.Draw_Line(1, 16, posY - 8, 553);
			// The breeding row and its family-tree button exist only when gHORBorn is nonzero.
			// Otherwise ButBreed is cleared and a shorter column separator is drawn.
			if (!((int)PubF.gHORBorn[gSelectHorseNo] == 0))
			{
				PubF.Draw_Line(2, posX + 100, posY - 8, 126);
				DrawF.DrawTextScroll(TxtF.Horse_BornFlag, posX, posY, 100, 40, 0, 24, Color.black, PubF.gDefaultColor, 4);
				Draw_SpeedPowerBar(posX + 110, posY, 4, bornFlag, newBornFlag);
				posX = 20;
				DrawF.DrawButtonDown(TexBN_btn_blood_relationship, posX + 430, posY, 40, 40, lMDBreed);
				// Hit rectangles here add 470 to the content x and 145 to the content y, then
				// subtract the page's scroll offset, so each rectangle follows its row as the page
				// scrolls.
				ButBreed = PubF.ARect(posX + 470 + 430, (int)(posY + 145 - gHorseDetailScrollPos.y), 40, 40);
				posX = 20;
				posY += 41;
				PubF.Draw_Line(1, 16, posY - 1, 553);
			}
			else
			{
				// An empty rectangle replaces whatever ButBreed held from an earlier call, so no
				// position from another horse or page remains.
				ButBreed = new Rect(0f, 0f, 0f, 0f);
				PubF.Draw_Line(2, posX + 100, posY - 8, 85);
			}
			DrawF.DrawTextScroll(TxtF.Horse_Father, posX, posY, 100, 40, 0, 24, Color.black, PubF.gDefaultColor, 4);
			DrawF.DrawTextScroll(PubF.gHORFather[gSelectHorseNo].ToString(), posX + 110, posY, 400, 35, 0, 24, Color.blue, PubF.gDefaultColor, 3);
			posY += 36;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_Mother, posX, posY, 100, 40, 0, 24, Color.black, PubF.gDefaultColor, 4);
			DrawF.DrawTextScroll(PubF.gHORMother[gSelectHorseNo].ToString(), posX + 110, posY, 400, 35, 0, 24, Color.red, PubF.gDefaultColor, 3);
			posY += 50;
			posX = 20;
			PubF.Draw_Line(1, 16, posY - 10, 553);
			PubF.Draw_Line(1, 16, posY - 8, 553);
			// The info button is not shown on the info page, so its rectangle is cleared.
			ButHorseInfo = new Rect(0f, 0f, 0f, 0f);
			DrawF.Draw_NewButtonDown(1, posX, posY, 180, lMDHorseRecord);
			DrawF.DrawButtonDown(TexMA_btn_training_record, posX, posY, 53, 53, lMDHorseRecord);
			DrawF.DrawTextScroll(TxtF.Horse_RecordStr, posX + 50, posY, 120, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
			ButHorseRecord = PubF.ARect(posX + 470, (int)(posY + 145 - gHorseDetailScrollPos.y), 180, 53);
			DrawF.Draw_NewButtonDown(9, posX + 189, posY, 180, lMDHorseCup);
			DrawF.DrawButtonDown(TexMA_btn_training_cup, posX + 189, posY, 53, 53, lMDHorseCup);
			DrawF.DrawTextScroll(TxtF.Horse_RecordCup, posX + 238, posY, 120, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
			ButHorseCup = PubF.ARect(posX + 470 + 189, (int)(posY + 145 - gHorseDetailScrollPos.y), 180, 53);
			// The third button has three forms. When gHORBorn is 1 and the breeding value is 100,
			// it is the breeding button with mating art. When gHORBorn is 0 and gHORG1 is nonzero,
			// ButHorseBorn gets the retire art and label. Otherwise it is the retire button, and
			// in each case the rectangle not used is cleared.
			if ((int)PubF.gHORBorn[gSelectHorseNo] == 1 && (int)PubF.gHORBornFlag[gSelectHorseNo] == 100)
			{
				DrawF.Draw_NewButtonDown(17, posX + 376, posY, 170, lMDHorseBorn);
				DrawF.DrawButtonDown(TexMA_btn_training_mating, posX + 376, posY, 53, 53, lMDHorseBorn);
				DrawF.DrawTextScroll(TxtF.Horse_BornFlag, posX + 426, posY, 110, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
				ButHorseBorn = PubF.ARect(posX + 470 + 376, (int)(posY + 145 - gHorseDetailScrollPos.y), 170, 53);
				ButHorseRetire = new Rect(0f, 0f, 0f, 0f);
			}
			else if ((int)PubF.gHORBorn[gSelectHorseNo] == 0 && !((int)PubF.gHORG1[gSelectHorseNo] == 0))
			{
				DrawF.Draw_NewButtonDown(17, posX + 376, posY, 170, lMDHorseBorn);
				DrawF.DrawButtonDown(TexMA_btn_training_retire, posX + 376, posY, 53, 53, lMDHorseBorn);
				DrawF.DrawTextScroll(TxtF.Horse_Retire, posX + 426, posY, 110, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
				ButHorseBorn = PubF.ARect(posX + 470 + 376, (int)(posY + 145 - gHorseDetailScrollPos.y), 170, 53);
				ButHorseRetire = new Rect(0f, 0f, 0f, 0f);
			}
			else
			{
				DrawF.Draw_NewButtonDown(2, posX + 376, posY, 170, lMDHorseRetire);
				DrawF.DrawButtonDown(TexMA_btn_training_retire, posX + 376, posY, 53, 53, lMDHorseRetire);
				DrawF.DrawTextScroll(TxtF.Horse_Retire, posX + 426, posY, 110, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
				ButHorseRetire = PubF.ARect(posX + 470 + 376, (int)(posY + 145 - gHorseDetailScrollPos.y), 170, 53);
				ButHorseBorn = new Rect(0f, 0f, 0f, 0f);
			}
			posY += 50;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			// Ten pixels of bottom padding are added before the height is stored for the next
			// BeginScrollView.
			posY += 10;
			gHorseDetailScrollArea.height = posY;
		}
		else if (gHorseDetailScreen == 1)
		{
			// The record page keeps its own scroll position and content rectangle, separate from
			// the info page.
			gHorseDetailRecordScrollDispArea = new Rect(boxPos.x, boxPos.y + 76, 590, 470);
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			gHorseDetailRecordScrollPos = GUI.BeginScrollView(gHorseDetailRecordScrollDispArea, gHorseDetailRecordScrollPos, gHorseDetailRecordScrollArea, GUIStyle.none, GUIStyle.none);
			// Season tallies start at 0 on each call and are only filled by the scan below.
			int intCount = 0;
			int g1Count = 0;
			int g2Count = 0;
			int g3Count = 0;
			int firstCount = 0;
			int secondCount = 0;
			int thirdCount = 0;
			int fourthCount = 0;
			int lostCount = 0;
			int cupIntCount = 0;
			int cupG1Count = 0;
			int cupG2Count = 0;
			int cupG3Count = 0;
			// The current-season scan runs only when gHORCurRaceCount equals RaceF.gRAICount;
			// otherwise every season count is drawn as 0.
			if ((int)PubF.gHORCurRaceCount[gSelectHorseNo] == RaceF.gRAICount)
			{
				index = RaceF.gNoofRaceList;
				// Walks race positions from gNoofRaceList down to 1, reading one character of
				// gHORCurRecord per race through PubF.Mid. With three races and the record "12Z",
				// position 3 is skipped as Z, position 2 adds a second place and position 1 adds a
				// win.
				while (index >= 1)
				{
					recordChar = PubF.Mid(PubF.gHORCurRecord[gSelectHorseNo].ToString(), index, 1);
					if (recordChar == "1")
					{
						firstCount++;
						// A win is also classified from the race table for the current group: the
						// international flag is checked first, then classes 8, 7 and 6 count as
						// G1, G2 and G3. A win matching none of these counts only as a first
						// place.
						if (RaceF.gRaceInt[RaceF.gRAIGroup, index] == 1)
						{
							intCount++;
						}
						else if (RaceF.gRaceClass[RaceF.gRAIGroup, index] == 8)
						{
							g1Count++;
						}
						else if (RaceF.gRaceClass[RaceF.gRAIGroup, index] == 7)
						{
							g2Count++;
						}
						else if (RaceF.gRaceClass[RaceF.gRAIGroup, index] == 6)
						{
							g3Count++;
						}
					}
					else if (recordChar == "2")
					{
						secondCount++;
					}
					else if (recordChar == "3")
					{
						thirdCount++;
					}
					else if (recordChar == "4")
					{
						fourthCount++;
					}
					else if (recordChar != string.Empty && recordChar != "Z")
					{
						// Any other non-empty character except Z counts as a loss. An empty
						// result, as for a position past the end of the string, is ignored.
						lostCount++;
					}
					index--;
				}
			}
			posX = 20;
			posY = 5;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			// The championship header needs champFlag 1 and a gRaceEvents_Type[4] value from 1 up
			// to one below the HorseChamp_Desc length, which keeps the array index in range.
			// Otherwise the general championship record header is drawn with no points row.
			if (champFlag == 1 && RecordF.gRaceEvents_Type[4] >= 1 && RecordF.gRaceEvents_Type[4] < TxtF.HorseChamp_Desc.Length)
			{
				DrawF.DrawTextScroll(TxtF.Record_Horse_Champ + " - " + TxtF.HorseChamp_Desc[RecordF.gRaceEvents_Type[4]], posX, posY, 554, 40, 0, 24, new Color(0, 0.5f, 0), PubF.gDefaultColor, 4);
				posY += 40;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				PubF.Draw_Line(2, posX + 100, posY, 45);
				DrawF.DrawTextScroll(TxtF.Record_TotalPoint, posX, posY, 100, 45, 0, 24, Color.black, PubF.gDefaultColor, 4);
				PubF.DrawNumber(PubF.gHORCurPoint[gSelectHorseNo].ToString(), posX + 120, posY, 160, 45, 3, Color.blue);
				posY += 45;
				PubF.Draw_Line(1, 16, posY - 1, 553);
			}
			else
			{
				DrawF.DrawTextScroll(TxtF.User_ChampRecord, posX, posY, 554, 40, 0, 24, new Color(0, 0.5f, 0), PubF.gDefaultColor, 4);
				posY += 40;
				PubF.Draw_Line(1, 16, posY - 1, 553);
			}
			// Each count row holds four icon and number pairs 130 pixels apart, with each number
			// drawn 70 pixels after its icon.
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, posX + 25, posY + 5, 50, 34);
			PubF.DrawNumber(intCount.ToString(), posX + 95, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, posX + 155, posY + 5, 50, 34);
			PubF.DrawNumber(g1Count.ToString(), posX + 225, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, posX + 285, posY + 5, 50, 34);
			PubF.DrawNumber(g2Count.ToString(), posX + 355, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, posX + 415, posY + 5, 50, 34);
			PubF.DrawNumber(g3Count.ToString(), posX + 485, posY, 160, 45, 3, Color.blue);
			posY += 45;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_First, posX + 25, posY + 5, 50, 34);
			PubF.DrawNumber(firstCount.ToString(), posX + 95, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_Second, posX + 155, posY + 5, 50, 34);
			PubF.DrawNumber(secondCount.ToString(), posX + 225, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_Third, posX + 285, posY + 5, 50, 34);
			PubF.DrawNumber(thirdCount.ToString(), posX + 355, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_Fourth, posX + 415, posY + 5, 50, 34);
			PubF.DrawNumber(fourthCount.ToString(), posX + 485, posY, 160, 45, 3, Color.blue);
			posY += 45;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			// An extra 40-pixel gap leaves an empty ruled row between the sections.
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			posY += 3;
			// The cup counts come from gHORCupINT through gHORCupG3; only the G1, G2 and G3
			// figures are drawn in the cup row.
			cupIntCount = (int)PubF.gHORCupINT[gSelectHorseNo];
			cupG1Count = (int)PubF.gHORCupG1[gSelectHorseNo];
			cupG2Count = (int)PubF.gHORCupG2[gSelectHorseNo];
			cupG3Count = (int)PubF.gHORCupG3[gSelectHorseNo];
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Record_UserWorld, posX, posY, 554, 40, 0, 24, new Color(0, 0.5f, 0), PubF.gDefaultColor, 4);
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, posX + 25, posY + 5, 50, 34);
			PubF.DrawNumber(cupG1Count.ToString(), posX + 95, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, posX + 155, posY + 5, 50, 34);
			PubF.DrawNumber(cupG2Count.ToString(), posX + 225, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, posX + 285, posY + 5, 50, 34);
			PubF.DrawNumber(cupG3Count.ToString(), posX + 355, posY, 160, 45, 3, Color.blue);
			posX = 20;
			posY += 45;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			posY += 3;
			// The same count variables are reloaded with career totals from the horse arrays for
			// the all-time section. This replaces the season values, which have already been
			// drawn.
			intCount = (int)PubF.gHORINT[gSelectHorseNo];
			g1Count = (int)PubF.gHORG1[gSelectHorseNo];
			g2Count = (int)PubF.gHORG2[gSelectHorseNo];
			g3Count = (int)PubF.gHORG3[gSelectHorseNo];
			firstCount = (int)PubF.gHORFirst[gSelectHorseNo];
			secondCount = (int)PubF.gHORSecond[gSelectHorseNo];
			thirdCount = (int)PubF.gHORThird[gSelectHorseNo];
			fourthCount = (int)PubF.gHORFourth[gSelectHorseNo];
			lostCount = (int)PubF.gHORLost[gSelectHorseNo];
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.User_Record, posX, posY, 554, 40, 0, 24, new Color(0, 0.5f, 0), PubF.gDefaultColor, 4);
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, posX + 25, posY + 5, 50, 34);
			PubF.DrawNumber(intCount.ToString(), posX + 95, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, posX + 155, posY + 5, 50, 34);
			PubF.DrawNumber(g1Count.ToString(), posX + 225, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, posX + 285, posY + 5, 50, 34);
			PubF.DrawNumber(g2Count.ToString(), posX + 355, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, posX + 415, posY + 5, 50, 34);
			PubF.DrawNumber(g3Count.ToString(), posX + 485, posY, 160, 45, 3, Color.blue);
			posY += 45;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_First, posX + 25, posY + 5, 50, 34);
			PubF.DrawNumber(firstCount.ToString(), posX + 95, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_Second, posX + 155, posY + 5, 50, 34);
			PubF.DrawNumber(secondCount.ToString(), posX + 225, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_Third, posX + 285, posY + 5, 50, 34);
			PubF.DrawNumber(thirdCount.ToString(), posX + 355, posY, 160, 45, 3, Color.blue);
			DrawF.DrawSimpleTexture(PubF.TexPT_icon_Fourth, posX + 415, posY + 5, 50, 34);
			PubF.DrawNumber(fourthCount.ToString(), posX + 485, posY, 160, 45, 3, Color.blue);
			posY += 45;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			PubF.Draw_Line(2, posX + 120, posY, 45);
			DrawF.DrawTextScroll(TxtF.Horse_NoofRace, posX, posY, 120, 45, 0, 24, Color.black, PubF.gDefaultColor, 4);
			PubF.DrawNumber(PubF.gHORNoofRace[gSelectHorseNo].ToString(), posX + 150, posY, 160, 45, 3, Color.blue);
			// Winnings sit in a second column 280 pixels to the right, with separators on both
			// sides of the label.
			posX += 280;
			PubF.Draw_Line(2, posX, posY, 45);
			PubF.Draw_Line(2, posX + 120, posY, 45);
			DrawF.DrawTextScroll(TxtF.Horse_WinAmount, posX, posY, 120, 45, 0, 24, Color.black, PubF.gDefaultColor, 4);
			PubF.DrawNumber(PubF.gHORWinAmount[gSelectHorseNo].ToString(), posX + 150, posY, 160, 45, 3, Color.blue);
			posX = 20;
			posY += 45;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			PubF.Draw_Line(2, posX + 150, posY, 45);
			DrawF.DrawTextScroll(TxtF.Horse_Last10Race, posX, posY, 150, 45, 0, 24, Color.black, PubF.gDefaultColor, 4);
			Color resultColor = default(Color);
			index = 1;
			// Draws characters 1 to 10 of gHORResultList, 20 pixels apart, coloured 1 red, 2 blue,
			// 3 green and anything else gray. The fourth character, for example, lands at posX +
			// 160 + 60.
			while (index < 11)
			{
				resultChar = PubF.Mid(PubF.gHORResultList[gSelectHorseNo].ToString(), index, 1);
				if (resultChar == "1")
				{
					resultColor = Color.red;
				}
				else if (resultChar == "2")
				{
					resultColor = Color.blue;
				}
				else if (resultChar == "3")
				{
					resultColor = Color.green;
				}
				else
				{
					resultColor = Color.gray;
				}
				PubF.DrawNumber(PubF.Mid(PubF.gHORResultList[gSelectHorseNo].ToString(), index, 1), posX + 160 + (index - 1) * 20, posY, 177, 44, 3, resultColor);
				index++;
			}
			posY += 55;
			PubF.Draw_Line(1, 16, posY - 10, 553);
			PubF.Draw_Line(1, 16, posY - 8, 553);
			DrawF.Draw_NewButtonDown(1, posX, posY, 180, lMDHorseInfo);
			DrawF.DrawButtonDown(TexMA_menu_btn_3, posX, posY, 53, 53, lMDHorseInfo);
			DrawF.DrawTextScroll(TxtF.Horse_Info, posX + 50, posY, 120, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
			// Buttons on this page subtract gHorseDetailRecordScrollPos, the record page's own
			// scroll offset.
			ButHorseInfo = PubF.ARect(posX + 470, (int)(posY + 145 - gHorseDetailRecordScrollPos.y), 180, 53);
			// The record button is cleared here because it is not drawn on this page; the breeding
			// and retire buttons are cleared just below for the same reason.
			ButHorseRecord = new Rect(0f, 0f, 0f, 0f);
			DrawF.Draw_NewButtonDown(9, posX + 189, posY, 180, lMDHorseCup);
			DrawF.DrawButtonDown(TexMA_btn_training_cup, posX + 189, posY, 53, 53, lMDHorseCup);
			DrawF.DrawTextScroll(TxtF.Horse_RecordCup, posX + 238, posY, 120, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
			ButHorseCup = PubF.ARect(posX + 470 + 189, (int)(posY + 145 - gHorseDetailRecordScrollPos.y), 180, 53);
			ButHorseBorn = new Rect(0f, 0f, 0f, 0f);
			ButHorseRetire = new Rect(0f, 0f, 0f, 0f);
			posY += 50;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			posY += 10;
			gHorseDetailRecordScrollArea.height = posY;
		}
		else if (gHorseDetailScreen == 2)
		{
			// The cup page has its own scroll state. posX and posY are not reset here, so content
			// starts at x 20 and y 0 as set before the branches.
			gHorseDetailCupScrollDispArea = new Rect(boxPos.x, boxPos.y + 76, 590, 470);
			GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
			gHorseDetailCupScrollPos = GUI.BeginScrollView(gHorseDetailCupScrollDispArea, gHorseDetailCupScrollPos, gHorseDetailCupScrollArea, GUIStyle.none, GUIStyle.none);
			// The top-horse section is drawn only when gHORTopHorse is nonzero, with one cup image
			// per count.
			if (!((int)PubF.gHORTopHorse[gSelectHorseNo] == 0))
			{
				PubF.Draw_Line(1, 16, posY - 1, 553);
				DrawF.DrawTextScroll(TxtF.Horse_TopofHorse, posX, posY, 554, 40, 0, 24, new Color(0, 0.5f, 0), PubF.gDefaultColor, 4);
				posY += 40;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				posX = 20;
				cupIndex = 1;
				// Cups sit 130 pixels apart in rows of four, as x runs 20, 150, 280, 410 and then
				// reaches 540. The row advances 150 pixels on that wrap or after the last cup, and
				// the else keeps a full last row from advancing twice. With five cups, the fifth
				// sits alone on a second row and posY ends 300 lower.
				while (cupIndex <= PubF.ObjVal(PubF.gHORTopHorse[gSelectHorseNo]))
				{
					DrawF.DrawSimpleTexture(PubF.TexPT_Cup[4], posX, posY);
					posX += 130;
					if (posX >= 540)
					{
						posY += 150;
						posX = 20;
					}
					else if (cupIndex == PubF.ObjVal(PubF.gHORTopHorse[gSelectHorseNo]))
					{
						posY += 150;
						posX = 20;
					}
					cupIndex++;
				}
				posY += 10;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				posY += 40;
				PubF.Draw_Line(1, 16, posY - 1, 553);
				posY += 3;
			}
			posX = 20;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			DrawF.DrawTextScroll(TxtF.Horse_WinRace, posX, posY, 554, 40, 0, 24, new Color(0, 0.5f, 0), PubF.gDefaultColor, 4);
			posY += 40;
			PubF.Draw_Line(1, 16, posY - 1, 553);
			int raceNo = 0;
			index = 1;
			// Entries of lCupList_RacNo are read from index 1 onward. A race number outside 1 to
			// RaceF.gNoofRaceList draws nothing and leaves that index's button rectangle
			// untouched.
			while (index < lCupList_RacNo.length)
			{
				raceNo = (int)lCupList_RacNo[index];
				if (raceNo >= 1 && raceNo <= RaceF.gNoofRaceList)
				{
					// Unlike the record tally, any class other than the international flag, 8 or 7
					// is shown with the G3 icon.
					if (RaceF.gRaceInt[RaceF.gRAIGroup, raceNo] == 1)
					{
						DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, posX + 5, posY + 2, 60, 40);
					}
					else if (RaceF.gRaceClass[RaceF.gRAIGroup, raceNo] == 8)
					{
						DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, posX + 5, posY + 2, 60, 40);
					}
					else if (RaceF.gRaceClass[RaceF.gRAIGroup, raceNo] == 7)
					{
						DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, posX + 5, posY + 2, 60, 40);
					}
					else
					{
						DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, posX + 5, posY + 2, 60, 40);
					}
					PubF.Draw_Line(2, posX + 72, posY, 45);
					// The race number fills a 50-pixel cell between the separators at 72 and 122.
					// The description runs on to the replay column at 482.
					PubF.DrawNumber(raceNo.ToString(), posX + 72, posY, 50, 45, 4, Color.blue);
					PubF.Draw_Line(2, posX + 122, posY, 45);
					DrawF.DrawTextScroll(RaceF.gRaceDesc[RaceF.gRAIGroup, raceNo], posX + 132, posY, 380, 45, 0, 22, Color.black, PubF.gDefaultColor, 3);
					PubF.Draw_Line(2, posX + 482, posY, 45);
					// Each replay button's pressed state and hit rectangle use the same index in
					// lMDCupList_StartRace and ButCupList_StartRace as the race entry.
					DrawF.DrawButtonDown(TexMA_btn_replay_result, posX + 487, posY + 2, 60, 40, (bool)lMDCupList_StartRace[index]);
					// This rectangle is built from boxPos, the 76-pixel window offset and the row
					// position, minus this page's scroll offset.
					ButCupList_StartRace[index] = PubF.ARect((int)(boxPos.x + posX + 487), (int)(boxPos.y + 76 + posY + 2 - gHorseDetailCupScrollPos.y), 60, 40);
					posY += 45;
					PubF.Draw_Line(1, 16, posY - 1, 553);
				}
				index++;
			}
			posY += 10;
			PubF.Draw_Line(1, 16, posY - 10, 553);
			PubF.Draw_Line(1, 16, posY - 8, 553);
			DrawF.Draw_NewButtonDown(1, posX, posY, 180, lMDHorseInfo);
			DrawF.DrawButtonDown(TexMA_menu_btn_3, posX, posY, 53, 53, lMDHorseInfo);
			DrawF.DrawTextScroll(TxtF.Horse_Info, posX + 50, posY, 120, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
			ButHorseInfo = PubF.ARect(posX + 470, (int)(posY + 145 - gHorseDetailCupScrollPos.y), 180, 53);
			DrawF.Draw_NewButtonDown(1, posX + 189, posY, 180, lMDHorseRecord);
			DrawF.DrawButtonDown(TexMA_btn_training_record, posX + 189, posY, 53, 53, lMDHorseRecord);
			DrawF.DrawTextScroll(TxtF.Horse_RecordStr, posX + 238, posY, 120, 53, 0, 24, Color.black, PubF.gDefaultColor, 4);
			ButHorseRecord = PubF.ARect(posX + 470 + 189, (int)(posY + 145 - gHorseDetailCupScrollPos.y), 180, 53);
			// Only the info and record buttons exist on the cup page, so the other four rectangles
			// are cleared.
			ButBreed = new Rect(0f, 0f, 0f, 0f);
			ButHorseCup = new Rect(0f, 0f, 0f, 0f);
			ButHorseRetire = new Rect(0f, 0f, 0f, 0f);
			ButHorseBorn = new Rect(0f, 0f, 0f, 0f);
			posY += 50;
			GUI.EndScrollView();
			GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
			posY += 10;
			// The stored height includes the 50-pixel button row and 10 pixels of padding, and it
			// is used by the next BeginScrollView on this page.
			gHorseDetailCupScrollArea.height = posY;
		}
	}
}
