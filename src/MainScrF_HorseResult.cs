/*
 * Draws the post-race result panel for the selected horse. It first picks where the race details
 * come from, based on the race type. It then lays out two columns with a moving cursor (Bar2_X,
 * Bar2_Y) measured from the box returned by Draw_NewBox. The left column holds the horse's stats,
 * each comparing a stored gOld_* value with the current PubF value. The right column holds the
 * race details and the prize breakdown built from the gResult_* fields. The finishing-place tag is
 * drawn last, so it sits on top. Every call rebuilds ButResultClose, and ButRaceStart for race
 * type 1, from the positions of that draw.
 */
using UnityEngine;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Draws the result panel for the horse at gSelectHorseNo, reading the horse arrays in PubF and
	/// the race arrays in RaceF without writing to either; only the button rectangles and the local
	/// cursor change.
	/// </summary>
	public virtual void Draw_HorseResult () 
	{
		int I;
		int Bar2_X;
		int Bar2_Y;
		int W;
		int mRacNo;
                string mRaceDesc = string.Empty;
                int mDistance;
                string mRacecourse = string.Empty;
                int mInt;
                int mClass;
                int mGround;
                string mJOCName = string.Empty;
		
                // Race type 2 reads slot 1 of the gRAW_* lists and names the jockey picked by
                // gSelectJockeyID. Every other type indexes the two-dimensional RaceF tables by
                // gResult_Group and gResult_RacNo and names the jockey registered to the horse.
                if (RaceCardF.gRaceCardRaceType == 2) {
                    mRacNo = (int)RaceF.gRAW_No [1];
                    mRaceDesc = (string)RaceF.gRAW_Desc [1];
                    mDistance = (int)RaceF.gRAW_Distance [1];
                    mRacecourse = (string)RaceF.gRAW_Racecourse [1];
                    mInt = (int)RaceF.gRAW_Int [1];
                    mClass = (int)RaceF.gRAW_Class [1];
                    mGround = (int)RaceF.gRAW_Ground [1];
                    mJOCName = JockeyF.gJOCName [RaceListF.gSelectJockeyID];
                    Debug.Log ("gWorldRaceResultOn" + mRaceDesc);
                } else {
                    mRacNo = gResult_RacNo;
                    mRaceDesc = RaceF.gRaceDesc [gResult_Group, gResult_RacNo];
                    mDistance = RaceF.gRaceDistance [gResult_Group, gResult_RacNo];
                    mRacecourse = RaceF.gRaceRacecourse [gResult_Group, gResult_RacNo];
                    mInt = RaceF.gRaceInt [gResult_Group, gResult_RacNo];
                    mClass = RaceF.gRaceClass [gResult_Group, gResult_RacNo];
                    mGround = RaceF.gRaceGround [gResult_Group, gResult_RacNo];
                    mJOCName = JockeyF.gJOCName [(int)PubF.gHORRegisterJOC_ID [gSelectHorseNo]];
                }
		
		DrawF.Draw_Dark_BG ();
		
		// Draw_NewBox returns a Vector4 whose x and y are used as the panel origin for all
		// relative layout below. Its z and w place the 46x46 close button.
		Vector4 ResultTitle = DrawF.Draw_NewBox (9, 1200, 630);
		ButResultClose = PubF.ARect ((int)ResultTitle.z, (int)ResultTitle.w, 46, 46);
		// When gNewUser equals 30, a highlight texture is drawn over the close button through
		// DrawTextureShrink, which receives gTimeElapsed.
		if (PubF.gNewUser == 30)
			DrawF.DrawTextureShrink (PubF.TexPT_btn_light, (int)ResultTitle.z, (int)ResultTitle.w, 46, 46, 4, PubF.gTimeElapsed);
		
		// The left column starts 30 px right of and 20 px below the box origin; this pair is the
		// reset point used by each later row.
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y = (int)(ResultTitle.y + 20);
		
		DrawF.DrawSimpleTexture (TexRR_tag_result_no_bg, Bar2_X + 524, Bar2_Y - 55);
		
		DrawF.Draw_New_Separate (1, (int)ResultTitle.x, Bar2_Y + 40, 1200);
		
		//Race Replay
		if (RaceCardF.gRaceCardRaceType == 1) {
			ButRaceStart = DrawF.Draw_NewButtonDown (1, Bar2_X + 815, Bar2_Y - 5, 180, lMDRaceStart);
			DrawF.DrawText (TxtF.Race_RaceReplay, Bar2_X + 815, Bar2_Y - 5, 180, 53, new Vector3 (0.9f, 0.9f, 0), Color.black, PubF.gDefaultColor, 4);
		}
		
		//Name
		Bar2_Y += 60;
		DrawF.Draw_NewBar (10, Bar2_X, Bar2_Y, 100, 35, string.Empty, 4);
		DrawF.DrawText (TxtF.Horse_Name, Bar2_X, Bar2_Y, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText ((string)PubF.gHORName [gSelectHorseNo], Bar2_X + 110, Bar2_Y, 430, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 3);
		
		
		//Jockey
		Bar2_Y += 40;
		DrawF.Draw_NewBar (10, Bar2_X, Bar2_Y, 100, 35, string.Empty, 4);
		DrawF.DrawText (TxtF.Race_JockeyName, Bar2_X, Bar2_Y, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText (mJOCName, Bar2_X + 110, Bar2_Y, 430, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 3);

		DrawF.Draw_New_Separate (1, (int)ResultTitle.x, Bar2_Y + 35, 1200);
		
		
		//Point
		Bar2_Y += 60;
		DrawF.Draw_NewBar (9, Bar2_X, Bar2_Y, 100, 35, string.Empty, 4);
		DrawF.DrawText (TxtF.Horse_Point, Bar2_X, Bar2_Y, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		// DrawArrowTex receives both the old and the current point value so it can compare them;
		// the old value is always printed, and the new one follows only if it changed.
		DrawArrowTex (Bar2_X + 75, Bar2_Y, gOld_HORPoint, (int)PubF.gHORPoint [gSelectHorseNo]);
		PubF.DrawNumber (PubF.CStr (gOld_HORPoint), Bar2_X + 110, Bar2_Y, 160, 35, 3, Color.white);
		
		// The '>' and new value are pushed further right when the old value has three or more
		// digits. Example: old 85 puts '>' at +115 and the new number at +177; old 120 uses +125
		// and +187. Bar2_X is changed here, so it is reset below before the next column.
		if (gOld_HORPoint != (int)PubF.gHORPoint [gSelectHorseNo]) {
			if (gOld_HORPoint < 100)
				Bar2_X += 115;
			else
				Bar2_X += 125;
			DrawF.DrawText (">", Bar2_X, Bar2_Y, 100, 35, new Vector3 (1, 1, 1), Color.white, PubF.gDefaultColor, 4, false);
			PubF.DrawNumber (PubF.CStr ((int)PubF.gHORPoint [gSelectHorseNo]), Bar2_X + 62, Bar2_Y, 160, 35, 3, Color.white);
		}
		
		//RunningMethod
		Bar2_X = (int)(ResultTitle.x + 370);
		DrawF.Draw_NewBar (8, Bar2_X, Bar2_Y, 100, 35, string.Empty, 4);
		DrawF.DrawText (TxtF.Horse_RunningMethod, Bar2_X, Bar2_Y, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawSimpleTexture (PubF.TexMA_style_sign_bg, Bar2_X + 114, Bar2_Y - 11);
		// Only the first character of the running-method string matters. "1" to "4" place the
		// arrow in four slots 27 px apart (+111, +138, +165, +192); any other first character
		// draws no arrow.
		if (PubF.Left ((string)PubF.gHORRunningMethod [gSelectHorseNo], 1) == "1")
			DrawF.DrawSimpleTexture (PubF.TexMA_style_arrow1, Bar2_X + 111, Bar2_Y + 5);
		else if (PubF.Left ((string)PubF.gHORRunningMethod [gSelectHorseNo], 1) == "2")
			DrawF.DrawSimpleTexture (PubF.TexMA_style_arrow1, Bar2_X + 138, Bar2_Y + 5);
		else if (PubF.Left ((string)PubF.gHORRunningMethod [gSelectHorseNo], 1) == "3")
			DrawF.DrawSimpleTexture (PubF.TexMA_style_arrow1, Bar2_X + 165, Bar2_Y + 5);
		else if (PubF.Left ((string)PubF.gHORRunningMethod [gSelectHorseNo], 1) == "4")
			DrawF.DrawSimpleTexture (PubF.TexMA_style_arrow1, Bar2_X + 192, Bar2_Y + 5);
		
		// Back to the left column for the weight row, 43 px below the points row.
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y += 43;
		DrawF.Draw_NewBar (8, Bar2_X, Bar2_Y, 100, 35, string.Empty, 4);
		DrawF.DrawText (TxtF.Horse_Weight, Bar2_X, Bar2_Y, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		DrawArrowTex (Bar2_X + 75, Bar2_Y, gOld_HORWeight, (int)PubF.gHORWeight [gSelectHorseNo]);
		// Weight is coloured against the band gHORBWeight1..gHORBWeight2. Below the band it is
		// green with the Less label, above it red with the Over label, inside it white with the
		// Normal label. The label sits beside the old value only when the weight did not change;
		// otherwise it moves beside the new value.
		if (PubF.ObjVal (gOld_HORWeight) < PubF.ObjVal (PubF.gHORBWeight1 [gSelectHorseNo])) {
			PubF.DrawNumber (PubF.CStr (gOld_HORWeight), Bar2_X + 110, Bar2_Y, 180, 35, 3, new Color (0, 1, 0));
			if (gOld_HORWeight == (int)PubF.gHORWeight [gSelectHorseNo])
				DrawF.DrawText ("(" + TxtF.Horse_LessHeight + ")", Bar2_X + 170, Bar2_Y, 105, 35, new Vector3 (0.8f, 0.8f, 0), new Color (0, 1, 0), PubF.gDefaultColor, 3, false);
		} else if (PubF.ObjVal (gOld_HORWeight) > PubF.ObjVal (PubF.gHORBWeight2 [gSelectHorseNo])) {
			PubF.DrawNumber (PubF.CStr (gOld_HORWeight), Bar2_X + 110, Bar2_Y, 180, 35, 3, Color.red);
			if (gOld_HORWeight == (int)PubF.gHORWeight [gSelectHorseNo])
				DrawF.DrawText ("(" + TxtF.Horse_OverHeight + ")", Bar2_X + 170, Bar2_Y, 105, 35, new Vector3 (0.8f, 0.8f, 0), Color.red, PubF.gDefaultColor, 3, false);
		} else {
			PubF.DrawNumber (PubF.CStr (gOld_HORWeight), Bar2_X + 110, Bar2_Y, 180, 35, 3, Color.white);
			if (gOld_HORWeight == (int)PubF.gHORWeight [gSelectHorseNo])
				DrawF.DrawText ("(" + TxtF.Horse_NormalHeight + ")", Bar2_X + 170, Bar2_Y, 105, 35, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3, false);
		}	
		
		// Same band test for the new weight. Example with a band of 460–480, old 470 and new 485:
		// the old value is drawn in white with no label, then '>' and 485 in red with the Over
		// label.
		if (gOld_HORWeight != (int)PubF.gHORWeight [gSelectHorseNo]) {
			DrawF.DrawText (">", Bar2_X + 125, Bar2_Y, 100, 35, new Vector3 (1, 1, 1), Color.white, PubF.gDefaultColor, 4, false);
			if (PubF.ObjVal (PubF.gHORWeight [gSelectHorseNo]) < PubF.ObjVal (PubF.gHORBWeight1 [gSelectHorseNo])) {
				PubF.DrawNumber (PubF.CStr (PubF.gHORWeight [gSelectHorseNo]), Bar2_X + 190, Bar2_Y, 180, 35, 3, new Color (0, 1, 0));
				DrawF.DrawText ("(" + TxtF.Horse_LessHeight + ")", Bar2_X + 250, Bar2_Y, 105, 35, new Vector3 (0.8f, 0.8f, 0), new Color (0, 1, 0), PubF.gDefaultColor, 3, false);
			}	else if (PubF.ObjVal (PubF.gHORWeight [gSelectHorseNo]) > PubF.ObjVal (PubF.gHORBWeight2 [gSelectHorseNo])) {
				PubF.DrawNumber (PubF.CStr (PubF.gHORWeight [gSelectHorseNo]), Bar2_X + 190, Bar2_Y, 180, 35, 3, Color.red);
				DrawF.DrawText ("(" + TxtF.Horse_OverHeight + ")", Bar2_X + 250, Bar2_Y, 105, 35, new Vector3 (0.8f, 0.8f, 0), Color.red, PubF.gDefaultColor, 3, false);
			}	else {
				PubF.DrawNumber (PubF.CStr (PubF.gHORWeight [gSelectHorseNo]), Bar2_X + 190, Bar2_Y, 180, 35, 3, Color.white);
				DrawF.DrawText ("(" + TxtF.Horse_NormalHeight + ")", Bar2_X + 250, Bar2_Y, 105, 35, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3, false);
			}
		}
		
		
		
		// Bar2_X is still the left-column start here because the weight block used only offsets,
		// so this lands at origin+370, the same column as the running-method row.
		Bar2_X += 340;
		DrawF.Draw_NewBar (8, Bar2_X, Bar2_Y, 100, 35, string.Empty, 4);
		DrawF.DrawText (TxtF.Horse_Tired, Bar2_X, Bar2_Y, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		DrawArrowTex (Bar2_X + 75, Bar2_Y, gOld_HORAllowTrain, (int)PubF.gHORAllowTrain [gSelectHorseNo]);
		// A tiredness value of 90 or more is shown in red, both for the old value and for the new
		// one below.
		if (gOld_HORAllowTrain >= 90)
			PubF.DrawNumber (PubF.CStr (gOld_HORAllowTrain) + "%", Bar2_X + 110, Bar2_Y, 160, 35, 3, Color.red);
		else
			PubF.DrawNumber (PubF.CStr (gOld_HORAllowTrain) + "%", Bar2_X + 110, Bar2_Y, 160, 35, 3, Color.white);
		
		// Same digit-width shift as the points row, but with 110/120. Example: old 95 and new 100
		// puts '>' at +110 and the new value at +172.
		if (gOld_HORAllowTrain != (int)PubF.gHORAllowTrain [gSelectHorseNo]) {
			if (gOld_HORAllowTrain < 100)
				Bar2_X += 110;
			else
				Bar2_X += 120;
			DrawF.DrawText (">", Bar2_X, Bar2_Y, 100, 35, new Vector3 (1, 1, 1), Color.white, PubF.gDefaultColor, 4, false);
			if (PubF.ObjVal (PubF.gHORAllowTrain [gSelectHorseNo]) >= 90)
				PubF.DrawNumber (PubF.CStr (PubF.gHORAllowTrain [gSelectHorseNo]) + "%", Bar2_X + 62, Bar2_Y, 160, 35, 3, Color.red);
			else
				PubF.DrawNumber (PubF.CStr (PubF.gHORAllowTrain [gSelectHorseNo]) + "%", Bar2_X + 62, Bar2_Y, 160, 35, 3, Color.white);
		}
		
		//Fitness
		Bar2_Y += 43;
		Bar2_X = (int)(ResultTitle.x + 30);
		
		// The fitness row passes both gHORFit and gHORFitNo to Draw_Fit along with the old fit
		// value.
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Fit (TxtF.Horse_Fit, gOld_HORFit, (int)PubF.gHORFit [gSelectHorseNo], (int)PubF.gHORFitNo [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Speed
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y += 43;
		
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		// Draw_Ability takes the label, the old value, the current value, its maximum and a
		// per-stat flag, each read from the matching PubF array. Speed and Power also get a bar
		// 190 px right, drawn by Draw_SpeedPowerBar with kind 1 and 2 respectively.
		Draw_Ability (TxtF.Horse_Speed, gOld_HORSpeedPer, (int)PubF.gHORSpeedPer [gSelectHorseNo], (int)PubF.gHORMaxSpeedPer [gSelectHorseNo], (int)PubF.gHORSpeedPerFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		Draw_SpeedPowerBar (Bar2_X + 190, Bar2_Y, 1, gOld_HORSpeedPer, (int)PubF.gHORSpeedPer [gSelectHorseNo]);
		
		//Power
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y += 43;
		
		DrawF.Draw_NewBar (3, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_Power, gOld_HORPower, (int)PubF.gHORPower [gSelectHorseNo], (int)PubF.gHORMaxPower [gSelectHorseNo], (int)PubF.gHORPowerFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		Draw_SpeedPowerBar (Bar2_X + 190, Bar2_Y, 2, gOld_HORPower, (int)PubF.gHORPower [gSelectHorseNo]);
		
		//Green
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y += 43;
		
		DrawF.Draw_NewBar (10, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		// Green, Dirt and Rain share one row in three columns 190 px apart; the bar styles used
		// for Green and Dirt (10 and 12) are the same ones the race ground bars use later.
		Draw_Ability (TxtF.Horse_Green, gOld_HORGreen, (int)PubF.gHORGreen [gSelectHorseNo], (int)PubF.gHORMaxGreen [gSelectHorseNo], (int)PubF.gHORGreenFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Dirt
		Bar2_X += 190;
		DrawF.Draw_NewBar (12, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_Dirt, gOld_HORDirt, (int)PubF.gHORDirt [gSelectHorseNo], (int)PubF.gHORMaxDirt [gSelectHorseNo], (int)PubF.gHORDirtFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Rain
		Bar2_X += 190;
		DrawF.Draw_NewBar (13, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_Rain, gOld_HORRain, (int)PubF.gHORRain [gSelectHorseNo], (int)PubF.gHORMaxRain [gSelectHorseNo], (int)PubF.gHORRainFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Starting
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y += 43;
		
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		// Starting, TurnRound and Control form the next row, again stepping 190 px per column from
		// the left start.
		Draw_Ability (TxtF.Horse_Starting, gOld_HORStarting, (int)PubF.gHORStarting [gSelectHorseNo], (int)PubF.gHORMaxStarting [gSelectHorseNo], (int)PubF.gHORStartingFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//TurnRound
		Bar2_X += 190;
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_TurnRound, gOld_HORTurnRound, (int)PubF.gHORTurnRound [gSelectHorseNo], (int)PubF.gHORMaxTurnRound [gSelectHorseNo], (int)PubF.gHORTurnRoundFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Control
		Bar2_X += 190;
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_Control, gOld_HORControl, (int)PubF.gHORControl [gSelectHorseNo], (int)PubF.gHORMaxControl [gSelectHorseNo], (int)PubF.gHORControlFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Heart
		Bar2_Y += 43;
		Bar2_X = (int)(ResultTitle.x + 30);
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		// Heart and Oblique share a row, then Clockwise and CounterClock share the last fixed row.
		Draw_Ability (TxtF.Horse_Heart, gOld_HORHeart, (int)PubF.gHORHeart [gSelectHorseNo], (int)PubF.gHORMaxHeart [gSelectHorseNo], (int)PubF.gHORHeartFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Oblique
		Bar2_X += 190;
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_Oblique, gOld_HOROblique, (int)PubF.gHOROblique [gSelectHorseNo], (int)PubF.gHORMaxOblique [gSelectHorseNo], (int)PubF.gHORObliqueFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Clockwise
		Bar2_Y += 43;
		Bar2_X = (int)(ResultTitle.x + 30);
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_Clockwise, gOld_HORClockwise, (int)PubF.gHORClockwise [gSelectHorseNo], (int)PubF.gHORMaxClockwise [gSelectHorseNo], (int)PubF.gHORClockwiseFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//CounterClock
		Bar2_X += 190;
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
		Draw_Ability (TxtF.Horse_CounterClock, gOld_HORCounterClock, (int)PubF.gHORCounterClock [gSelectHorseNo], (int)PubF.gHORMaxCounterClock [gSelectHorseNo], (int)PubF.gHORCounterClockFlag [gSelectHorseNo], Bar2_X, Bar2_Y);
		
		//Born Flag
		if ((int)PubF.gHORBorn [gSelectHorseNo] != 0) {
			Bar2_X = (int)(ResultTitle.x + 30);
			Bar2_Y += 50;
			DrawF.Draw_NewBar (8, Bar2_X, Bar2_Y, 100, 40, string.Empty, 4);
			DrawF.DrawText (TxtF.Horse_BornFlag, Bar2_X, Bar2_Y + 3, 100, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
			Draw_SpeedPowerBar (Bar2_X + 110, Bar2_Y, 4, gOld_HORBornFlag, (int)PubF.gHORBornFlag [gSelectHorseNo]);
			
			Bar2_X = (int)(ResultTitle.x + 30);
			Bar2_Y += 36;
		}
		
		
		//Race
		Bar2_X = (int)(ResultTitle.x + 640);
		Bar2_Y = (int)(ResultTitle.y + 20);
		// This vertical separator uses an absolute x of 650 rather than an offset from the box.
		DrawF.Draw_New_Separate (2, 650, (int)(ResultTitle.y + 60), 558);

		Bar2_Y += 60;
		DrawF.Draw_NewBar (11, Bar2_X, Bar2_Y, 50, 40, string.Empty, 4);
		// Race number in yellow, then the race description in a 460-wide bar beside it.
		PubF.DrawNumber (PubF.CStr (mRacNo), Bar2_X, Bar2_Y, 50, 40, 4, Color.yellow);
		DrawF.Draw_NewBar (11, Bar2_X + 60, Bar2_Y, 460, 40, string.Empty, 4);
		DrawF.DrawText (mRaceDesc, Bar2_X + 60, Bar2_Y, 460, 40, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		
		Bar2_Y += 43;
		// An mInt of 1 shows its own icon whatever the class. Otherwise class 8, 7 and 6 map to
		// the GI, GII and GIII icons; any other class shows no icon.
		if (mInt == 1)
			DrawF.DrawSimpleTexture (PubF.TexPT_icon_GIint, Bar2_X + 60, Bar2_Y, 50, 34);
		else {
			if (mClass == 8)
				DrawF.DrawSimpleTexture (PubF.TexPT_icon_GI, Bar2_X + 60, Bar2_Y, 50, 34);
			else if (mClass == 7)
				DrawF.DrawSimpleTexture (PubF.TexPT_icon_GII, Bar2_X + 60, Bar2_Y, 50, 34);
			else if (mClass == 6)
				DrawF.DrawSimpleTexture (PubF.TexPT_icon_GIII, Bar2_X + 60, Bar2_Y, 50, 34);
		}
		
		// Ground 1 draws the distance and racecourse bars in style 10, and any other ground value
		// uses style 12.
		if (mGround == 1) {
			DrawF.Draw_NewBar (10, Bar2_X + 130, Bar2_Y, 160, 35, string.Empty, 4);
			DrawF.Draw_NewBar (10, Bar2_X + 310, Bar2_Y, 210, 35, string.Empty, 4);
		} else {
			DrawF.Draw_NewBar (12, Bar2_X + 130, Bar2_Y, 160, 35, string.Empty, 4);
			DrawF.Draw_NewBar (12, Bar2_X + 310, Bar2_Y, 210, 35, string.Empty, 4);
		}	
		DrawF.DrawText (PubF.CStr (mDistance) + TxtF.Horse_Meter, Bar2_X + 130, Bar2_Y, 160, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);
		DrawF.DrawText (mRacecourse, Bar2_X + 310, Bar2_Y, 210, 35, new Vector3 (0.9f, 0.9f, 0), Color.white, PubF.gDefaultColor, 4);	
		
		//Prize
		Bar2_Y += 43;
		
		// Fixed vertical separators at x 970 and 1094 split the prize area into the label, credits
		// and coin columns.
		DrawF.Draw_New_Separate (2, 970, 260, 404);
		DrawF.Draw_New_Separate (2, 1094, 260, 404);
		
		// The header array is cleared before three columns are added: the title at 318 wide and
		// the credits and coin icons at 124 each. The header is drawn 18 px left of the column
		// start.
		PubF.ClearHeaderArr ();
		PubF.SetHeaderArr (TxtF.Result_Title, 318);
		PubF.SetHeaderArr (PubF.TexPT_Credits_icon, 124);
		PubF.SetHeaderArr (PubF.TexPT_Coin_icon, 124);
		PubF.Draw_New_Bar_Heading (1, Bar2_X - 18, Bar2_Y);
		
		Bar2_Y += 70;
		
		// Only when all nine result amounts are exactly zero is the single no-win line shown;
		// otherwise each item below is listed only if it is positive.
		if (gResult_WinCredits == 0 && gResult_WinCoin == 0 && gResult_SpecialCredits == 0 && gResult_SpecialCoin == 0 
		    && gResult_FullWinCredits == 0 && gResult_FullWinCoin == 0 && gResult_GroupCredits == 0
		    && gResult_ReduceJockeyCredits == 0 && gResult_ReduceGroupCredits == 0) {
			DrawF.DrawText (TxtF.Result_NoWin, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
		} else {
			// Each shown line item advances Bar2_Y by 32, so visible rows stack with no gaps.
			// Credits are drawn at +300 and coins at +420, each only when positive.
			if (gResult_WinCredits > 0 || gResult_WinCoin > 0) {     
				DrawF.DrawText (TxtF.Result_WinCreditsCoin, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
				if (gResult_WinCredits > 0)	 
					PubF.DrawNumber (PubF.CStr (gResult_WinCredits), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);	
				if (gResult_WinCoin > 0)	 
					PubF.DrawNumber (PubF.CStr (gResult_WinCoin), Bar2_X + 420, Bar2_Y, 110, 32, 5, Color.yellow);	
				Bar2_Y += 32;
			}
			
			//Reduce Jockey
			if (gResult_ReduceJockeyCredits > 0) {     
				// The jockey share percentage is looked up through the horse's registered jockey
				// ID for every race type.
				DrawF.DrawText (TxtF.Result_ReduceJockeyCredits + " (" + PubF.CStr (JockeyF.gJOCPer [(int)PubF.gHORRegisterJOC_ID [gSelectHorseNo]]) + "%)", Bar2_X + 20, Bar2_Y, 280, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
				// A yellow '-' is drawn in the credits cell under the number so the amount reads
				// as a deduction.
				DrawF.DrawText ("-", Bar2_X + 310, Bar2_Y, 90, 32, new Vector3 (0.8f, 0.8f, 1), Color.yellow, PubF.gDefaultColor, 3);
				PubF.DrawNumber (PubF.CStr (gResult_ReduceJockeyCredits), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);

				Bar2_Y += 32;
			}
			
			if (gResult_SpecialCredits > 0 || gResult_SpecialCoin > 0) {     
				DrawF.DrawText (TxtF.Result_SpecialCreditsCoin, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
				if (gResult_SpecialCredits > 0)	 
					PubF.DrawNumber (PubF.CStr (gResult_SpecialCredits), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);	
				if (gResult_SpecialCoin > 0)	 
					PubF.DrawNumber (PubF.CStr (gResult_SpecialCoin), Bar2_X + 420, Bar2_Y, 110, 32, 5, Color.yellow);	
				Bar2_Y += 32;
			}
			
			if (gResult_FullWinCredits > 0 || gResult_FullWinCoin > 0) {     
				DrawF.DrawText (TxtF.Result_FullWinCreditsCoin, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
				if (gResult_FullWinCredits > 0)	 
					PubF.DrawNumber (PubF.CStr (gResult_FullWinCredits), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);	
				if (gResult_FullWinCoin > 0)	 
					PubF.DrawNumber (PubF.CStr (gResult_FullWinCoin), Bar2_X + 420, Bar2_Y, 110, 32, 5, Color.yellow);	
				Bar2_Y += 32;
			}
			
			// Group winnings have only a credits amount; no coin value is drawn on this line.
			if (gResult_GroupCredits > 0) {     
				DrawF.DrawText (TxtF.Result_GroupCreditsCoin, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
				PubF.DrawNumber (PubF.CStr (gResult_GroupCredits), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);	
				Bar2_Y += 32;
			}
			
			//Reduce Group
			if (gResult_ReduceGroupCredits > 0) {     
				// Three leading spaces indent this deduction under the group line above it.
				DrawF.DrawText ("   " + TxtF.Result_ReduceGroupCredits, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
				DrawF.DrawText ("-", Bar2_X + 310, Bar2_Y, 90, 32, new Vector3 (0.8f, 0.8f, 1), Color.yellow, PubF.gDefaultColor, 3);
				PubF.DrawNumber (PubF.CStr (gResult_ReduceGroupCredits), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);

				Bar2_Y += 32;
			}
			
			//Total
			Bar2_Y += 20;
			// The separator is drawn 20 px above the total row, using the gap added just before.
			DrawF.Draw_New_Separate (1, 650, Bar2_Y - 20, 590);

			long ZZC = 0;
			long ZZD = 0;
			
			// Credits total = win + special + full-win + group − jockey reduction − group
			// reduction. Coins have no deductions. Example: win 1000, special 200 and jockey
			// reduction 100 give ZZC = 1100. Either total is drawn only when above zero, so a net
			// zero or negative total leaves its cell blank.
			ZZC = gResult_WinCredits + gResult_SpecialCredits + gResult_FullWinCredits + gResult_GroupCredits;
			ZZC -= (gResult_ReduceJockeyCredits + gResult_ReduceGroupCredits);
			ZZD = gResult_WinCoin + gResult_SpecialCoin + gResult_FullWinCoin;
			
			DrawF.DrawText (TxtF.Result_TotalPrize, Bar2_X + 10, Bar2_Y, 290, 32, new Vector3 (0.8f, 0.8f, 0), Color.white, PubF.gDefaultColor, 3);
			if (ZZC > 0)	 
				PubF.DrawNumber (PubF.CStr (ZZC), Bar2_X + 300, Bar2_Y, 110, 32, 5, Color.yellow);
			if (ZZD > 0)	 
				PubF.DrawNumber (PubF.CStr (ZZD), Bar2_X + 420, Bar2_Y, 110, 32, 5, Color.yellow);

			DrawF.Draw_New_Separate (1, 650, Bar2_Y + 32, 590);
		}
		
		
		//Place No
		Bar2_X = (int)(ResultTitle.x + 30);
		Bar2_Y = (int)(ResultTitle.y + 20);
		// Redrawing the tag background here places it above everything drawn since the first draw,
		// so the place digits render on it.
		DrawF.DrawSimpleTexture (TexRR_tag_result_no_bg, Bar2_X + 524, Bar2_Y - 55);
		
		// Place 1 uses its own texture. Places 2–9 use one digit texture. Places 10 and up are
		// split into tens and units digits drawn side by side. A place of 0 or below draws no
		// digits. The digit y positions are absolute screen values, not box offsets.
		if (gResult_RunNo == 1) {
			DrawF.DrawSimpleTexture (TexRR_tag_result_w, Bar2_X + 523, 35);
		} else if (gResult_RunNo >= 2 && gResult_RunNo <= 9) {
			DrawF.DrawSimpleTexture (TexRR_tag_result_no [gResult_RunNo], Bar2_X + 564, 20);
		} else if (gResult_RunNo >= 10) {
			// Example: place 12 gives I = 1 and W = 2. Place 20 gives W = 0, so digit texture 0 is
			// used for the units.
			I = (int)PubF.Int (gResult_RunNo / 10);
			W = gResult_RunNo % 10;
			DrawF.DrawSimpleTexture (TexRR_tag_result_no [I], Bar2_X + 538, 20);
			DrawF.DrawSimpleTexture (TexRR_tag_result_no [W], Bar2_X + 590, 20);
		}
		
		
	}
}
