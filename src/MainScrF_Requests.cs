/*
 * Part of MainScrF that handles the training screen and outgoing requests. Training_SetCamera
 * stages the horse, jockey and shadow models and aims the race camera for a training preview. The
 * Prepare methods check the player's balances and, if they suffice, raise NetProcessF's start flag
 * with a connect type code. TrainingTips and EatTips read the selected horse's stats and pick the
 * gTrainingNew_* options. getTrainingChange and getEatChange turn those options into the
 * lHorseChange_* deltas, so they must run after the options are chosen.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Passes strings through unchanged and converts any other value with Boo's
	/// RuntimeServices.Coerce, so the horse stat arrays, which hold objects, can be fed to
	/// string-based helpers.
	/// </summary>
	private static string AsString(object value)
	{
		if (!(value is string))
		{
			value = RuntimeServices.Coerce(value, typeof(string));
		}
		return (string)value;
	}
	public virtual void  Training_SetCamera()
	{
		// Only training types 1, 2, 3 and 7 set up the scene here; any other value leaves the
		// camera and models as they are.
		int i = 0;
		if (gTrainingNew_Train >= 1 && gTrainingNew_Train <= 3 || gTrainingNew_Train == 7)
		{
			lRunHorseCamPos = new Vector3(850f, 40f, 17.94188f);
			lRunHorseCamRot = new Vector3(12.50076f, 203.9993f, 2.186264E-07f);
			// Moves every horse, jockey and shadow to y = -1000 so only the ones placed below stay
			// visible. lRunJockey and lRunShadow must be at least as long as lRunHorse.
			for (i = 0; i <= lRunHorse.Length - 1; i++)
			{
				lRunHorse[i].transform.position = new Vector3(0f, - 1000f, 0f);
				lRunJockey[i].transform.position = new Vector3(0f, - 1000f, 0f);
				lRunShadow[i].transform.position = new Vector3(0f, - 1000f, 0f);
				lRunShadow[i].transform.rotation = lRunHorse[i].transform.rotation;
			}
			lRunHorse[0].transform.position = lRunHorsePos;
			lRunJockey[0].transform.position = lRunHorsePos;
			// Shadows stay just above the ground at y = 0.01 and only follow the horse's x and z.
			lRunShadow[0].transform.position = new Vector3(lRunHorsePos.x, 0.01f, lRunHorsePos.z);
			if (gTrainingNew_Train == 1)
			{
				if (gTrainingNew_SingleDouble == 2)
				{
					// In double mode, a second horse is placed 0.6 back in x and 1.5 along z from
					// the lead horse.
					lRunHorse[1].transform.position = new Vector3(lRunHorsePos.x - 0.6f, lRunHorsePos.y, lRunHorsePos.z + 1.5f);
					lRunJockey[1].transform.position = new Vector3(lRunHorsePos.x - 0.6f, lRunHorsePos.y, lRunHorsePos.z + 1.5f);
					lRunShadow[1].transform.position = new Vector3(lRunHorsePos.x - 0.6f, 0.01f, lRunHorsePos.z + 1.5f);
				}
			}
			else if (gTrainingNew_Train == 2)
			{
				if (gTrainingNew_SingleDouble == 2)
				{
					lRunHorse[1].transform.position = new Vector3(lRunHorsePos.x - 0.6f, lRunHorsePos.y, lRunHorsePos.z + 1.5f);
					lRunJockey[1].transform.position = new Vector3(lRunHorsePos.x - 0.6f, lRunHorsePos.y, lRunHorsePos.z + 1.5f);
					lRunShadow[1].transform.position = new Vector3(lRunHorsePos.x - 0.6f, 0.01f, lRunHorsePos.z + 1.5f);
				}
			}
			else if (gTrainingNew_Train == 3 || gTrainingNew_Train == 7)
			{
				// Types 3 and 7 always show three horses in a staggered line, so lRunHorse needs
				// at least three entries. The second horse is lRunHorseDiff back, and the third is
				// a further 0.6 back and 2.8 along z.
				lRunHorse[1].transform.position = new Vector3(lRunHorsePos.x - lRunHorseDiff, lRunHorsePos.y, lRunHorsePos.z + 1.5f);
				lRunJockey[1].transform.position = new Vector3(lRunHorsePos.x - lRunHorseDiff, lRunHorsePos.y, lRunHorsePos.z + 1.5f);
				lRunShadow[1].transform.position = new Vector3(lRunHorsePos.x - lRunHorseDiff, 0.01f, lRunHorsePos.z + 1.5f);
				lRunHorse[2].transform.position = new Vector3(lRunHorsePos.x - lRunHorseDiff - 0.6f, lRunHorsePos.y, lRunHorsePos.z + 2.8f);
				lRunJockey[2].transform.position = new Vector3(lRunHorsePos.x - lRunHorseDiff - 0.6f, lRunHorsePos.y, lRunHorsePos.z + 2.8f);
				lRunShadow[2].transform.position = new Vector3(lRunHorsePos.x - lRunHorseDiff - 0.6f, 0.01f, lRunHorsePos.z + 2.8f);
			}
			Vector3 lPos = default(Vector3);
			// The camera is placed from lRunHorseCamPos and the lead horse's position, then turned
			// to face the lead horse with a 20 degree field of view.
			lPos = PubF.MovePointBetweenVector(lRunHorseCamPos, lRunHorse[0].transform.position, 20);
			ObjRaceCamera.GetComponent<Camera>().transform.position = lPos;
			ObjRaceCamera.GetComponent<Camera>().transform.LookAt(lRunHorse[0].transform.position);
			ObjRaceCamera.GetComponent<Camera>().fieldOfView = 20f;
			// LookAt can leave a roll on the camera, so the z angle is reset to 0 to keep the
			// horizon level.
			float lRot = 0;
			Vector3 lAngles = ObjRaceCamera.GetComponent<Camera>().transform.eulerAngles;
			lAngles.z = lRot;
			ObjRaceCamera.GetComponent<Camera>().transform.eulerAngles = lAngles;
		}
	}
	public virtual void  PrepareItemUpgrade()
	{
		// Credits are checked before coin, so when both are short only the credits message shows.
		// Each message includes the player's current balance.
		bool lAllow = true;
		if (PubF.gCredits < PubF.gItemAddCredits)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
			lAllow = false;
		}
		else if (PubF.gCoin < PubF.gItemAddCoin)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
			lAllow = false;
		}
		if (lAllow == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "I01";
		}
	}
	/// <summary>
	/// Only credits are checked here. gChangeColorConfirm is cleared before the request is raised.
	/// </summary>
	public virtual void  PrepareChangeColor()
	{
		bool lAllow = true;
		if (PubF.gCredits < PubF.gItemChangeColorCredits)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits", PubF.CStr(PubF.gCredits)), 1);
			lAllow = false;
		}
		if (lAllow == true)
		{
			gChangeColorConfirm = false;
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "I02";
		}
	}
	/// <summary>
	/// When action points are short, the action point recovery dialog opens instead of a message,
	/// and no request is sent.
	/// </summary>
	public virtual void  PrepareNextMonth()
	{
		bool lAllow = true;
		if (PubF.getCurActionPoint() < PubF.gNextMonthActionPoint)
		{
			lAllow = false;
			RecoverAPF.Start_RecoverAP();
		}
		if (lAllow == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "U11";
		}
	}
	public virtual void  PrepareSendPublicMsg()
	{
		bool lAllow = true;
		// Sending a public message costs coin only. A shortfall shows the coin balance and blocks
		// the request.
		if (PubF.gCoin < PubF.gSendPublicMsgCoin)
		{
			lAllow = false;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
		}
		if (lAllow == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "U12";
		}
	}
	public virtual void  PrepareUserGetEventsGift()
	{
		bool lAllow = true;
		if (lAllow == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "U13";
		}
	}
	public virtual void  PrepareWorldRace()
	{
		bool lAllow = true;
		if (lAllow == true)
		{
			// If the selected horse is the one already loaded for the world race, the screen
			// switches straight to 16 and no request is sent.
			if (gOldWorldRace_SelectHorseNo == gSelectHorseNo)
			{
				gMainScreen = 16;
			}
			else
			{
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "W01";
			}
		}
	}
	public virtual void  PrepareWorldDetail()
	{
		bool lAllow = true;
		if (lAllow == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "W02";
		}
	}
	public virtual void  PrepareHorseSpecialItem()
	{
		bool lAllow = true;
		if (lAllow == true)
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "H05";
		}
	}
	/// <summary>
	/// Counts news categories, not items, so the result ranges from 0 to 6. For example, three
	/// unread mails plus one friend request give 2.
	/// </summary>
	public static int  CheckNoofNews()
	{
		int lNews = 0;
		if (PubF.gGroupAction > 0)
		{
			lNews = lNews + 1;
		}
		if (PubF.gFriendRequest > 0)
		{
			lNews = lNews + 1;
		}
		if (PubF.gNewGift > 0)
		{
			lNews = lNews + 1;
		}
		if (PubF.gNewMail + PubF.gNewUserMail + PubF.gNewGroupMail > 0)
		{
			lNews = lNews + 1;
		}
		// Any difference between the last seen news date and the current one counts as one piece
		// of news.
		if (PubF.gLastNewsDate != PubF.gNewsDate)
		{
			lNews = lNews + 1;
		}
		if (PubF.gEventCount1 + PubF.gEventCount2 > 0)
		{
			lNews = lNews + 1;
		}
		return lNews;
	}
	/// <summary>
	/// Returns 1 if the horse can enter the race event in slot 4, otherwise 0. The horse needs a
	/// coin champ count of 0, a birth date inside the event's date range, and a current time no
	/// later than the event end. The parameter, not the instance field, picks the horse.
	/// </summary>
	public static int  CheckHorseChamp(int gSelectHorseNo)
	{
		int i = 0;
		if (RuntimeServices.EqualityOperator(PubF.gHORCoinChamp_Count[gSelectHorseNo], 0))
		{
			if (PubF.StrToDate(AsString(PubF.gHORBornDate[gSelectHorseNo])) >= PubF.StrToDate(RecordF.gRaceEvents_StartDate[4]))
			{
				if (PubF.StrToDate(AsString(PubF.gHORBornDate[gSelectHorseNo])) <= PubF.StrToDate(RecordF.gRaceEvents_EndDate[4]) && DateTime.Now <= PubF.StrToDate(RecordF.gRaceEvents_EndDate[4]))
				{
					switch (RecordF.gRaceEvents_Type[4])
					{
						case 1:
						{
							i = 1;
							break;
						}
						case 2:
						{
							// Type 2 takes horses whose max distance is 1400 or less. Type 3 needs
							// min distance at least 1400 and max distance at most 2000. Type 4
							// needs min distance at least 1800.
							if (!(PubF.ObjVal(PubF.gHORMaxDistance[gSelectHorseNo]) > 1400))
							{
								i = 1;
							}
							break;
						}
						case 3:
						{
							if (!(PubF.ObjVal(PubF.gHORMinDistance[gSelectHorseNo]) < 1400) && !(PubF.ObjVal(PubF.gHORMaxDistance[gSelectHorseNo]) > 2000))
							{
								i = 1;
							}
							break;
						}
						case 4:
						{
							if (!(PubF.ObjVal(PubF.gHORMinDistance[gSelectHorseNo]) < 1800))
							{
								i = 1;
							}
							break;
						}
						case 5:
						{
							// Types 5 to 8 test grade 5, sex "F", an HHCNo of 0 and grade 6 in
							// turn. Any other type value leaves the result at 0.
							if (RuntimeServices.EqualityOperator(PubF.gHORGrade[gSelectHorseNo], 5))
							{
								i = 1;
							}
							break;
						}
						case 6:
						{
							if (RuntimeServices.EqualityOperator(PubF.gHORSex[gSelectHorseNo], "F"))
							{
								i = 1;
							}
							break;
						}
						case 7:
						{
							if (RuntimeServices.EqualityOperator(PubF.gHORHHCNo[gSelectHorseNo], 0))
							{
								i = 1;
							}
							break;
						}
						case 8:
						{
							if (RuntimeServices.EqualityOperator(PubF.gHORGrade[gSelectHorseNo], 6))
							{
								i = 1;
							}
							break;
						}
					}
				}
			}
		}
		return i;
	}
	/// <summary>
	/// Shows three times separated by spaces: the total minus lTime2, then lTime2, then the total.
	/// For example, (120, 500) gives "38.0 12.0 50.0". If either input is 0 or less, the result is
	/// an empty string.
	/// </summary>
	public static string  DispTrainTime(int lTime2, int lTotalTime)
	{
		string t = "";
		int lTime1 = 0;
		t = "";
		if (lTime2 > 0 && lTotalTime > 0)
		{
			lTime1 = lTotalTime - lTime2;
			t = t + TimeMSecToStr(lTime1) + " ";
			t = t + TimeMSecToStr(lTime2) + " ";
			t = t + TimeMSecToStr(lTotalTime);
		}
		return t;
	}
	/// <summary>
	/// Treats the input as counts of tenths. Negative values become 0.
	/// </summary>
	public static string  TimeMSecToStr(int lTotalMSec)
	{
		int lHour = 0;
		int lMin = 0;
		int lMSec = 0;
		string lStr = "";
		if (lTotalMSec < 0)
		{
			lTotalMSec = 0;
		}
		// Worked example for 1234: lMSec = 4, lMin = 123 % 60 = 3, lHour = 1234 / 600 = 2, giving
		// "2:03.4". For 345 the result is "34.5", with no leading zero on lMin when lHour is 0.
		lMSec = lTotalMSec % 10;
		lMin = lTotalMSec / 10 % 60;
		if (lTotalMSec >= 600)
		{
			lHour = lTotalMSec / 600 % 60;
		}
		else
		{
			lHour = 0;
		}
		lStr = "";
		if (lHour > 0)
		{
			lStr = lStr + PubF.CStr(lHour) + ":";
			// lMin is zero-padded to two digits only when lHour is shown.
			lStr = lStr + PubF.Right("0" + PubF.CStr(lMin), 2) + ".";
			lStr = lStr + PubF.CStr(lMSec);
		}
		else
		{
			lStr = lStr + PubF.CStr(lMin) + ".";
			lStr = lStr + PubF.CStr(lMSec);
		}
		return lStr;
	}
	public virtual void  TrainingTips()
	{
		// Horses with a status of 3 or higher get a message and no recommendation.
		if (PubF.CheckHorseStatus(AsString(PubF.gHORPeriod[gSelectHorseNo]), RuntimeServices.UnboxInt32(PubF.gHORAge[gSelectHorseNo])) >= 3)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_RetireTraining"), 1);
			return ;
		}
		// An AllowTrain of 90 or more switches the recommendation to type 8 and skips all stat
		// checks.
		if (!(PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) < 90))
		{
			gTrainingNew_Train = 8;
			gHorseTrainingScrollPos.y = 0;
			return ;
		}
		// Each lNo value is the gap between a stat's maximum (100 for Fit) and its current value,
		// truncated to int.
		int lNoSpeed = (int)(PubF.ObjVal(PubF.gHORMaxSpeedPer[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORSpeedPer[gSelectHorseNo]));
		int lNoPower = (int)(PubF.ObjVal(PubF.gHORMaxPower[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORPower[gSelectHorseNo]));
		int lNoFit = (int)(100 - PubF.ObjVal(PubF.gHORFit[gSelectHorseNo]));
		int lNoGreen = (int)(PubF.ObjVal(PubF.gHORMaxGreen[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORGreen[gSelectHorseNo]));
		int lNoDirt = (int)(PubF.ObjVal(PubF.gHORMaxDirt[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORDirt[gSelectHorseNo]));
		int lNoStarting = (int)(PubF.ObjVal(PubF.gHORMaxStarting[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORStarting[gSelectHorseNo]));
		int lNoTurnRound = (int)(PubF.ObjVal(PubF.gHORMaxTurnRound[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORTurnRound[gSelectHorseNo]));
		int lNoControl = (int)(PubF.ObjVal(PubF.gHORMaxControl[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORControl[gSelectHorseNo]));
		// When power, speed and fit are all at maximum, only a message is shown and the current
		// training options stay unchanged.
		if (lNoPower == 0 && lNoSpeed == 0 && lNoFit == 0)
		{
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_RegisterRaceNow"), 1);
		}
		else if (!RuntimeServices.EqualityOperator(PubF.gHORFitNo[gSelectHorseNo], 0))
		{
			// Surface training wins when the green and dirt gaps together exceed a third of the
			// starting, turn and control gaps, using integer division. For example, green 4 and
			// dirt 2 against a total of 12 give 6 > 4, so type 1 is chosen.
			if (lNoGreen + lNoDirt > (lNoStarting + lNoTurnRound + lNoControl) / 3)
			{
				if (lNoGreen > lNoDirt)
				{
					gTrainingNew_Train = 1;
					gHorseTrainingScrollPos.y = 0;
				}
				else
				{
					gTrainingNew_Train = 2;
					gHorseTrainingScrollPos.y = 0;
				}
				gTrainingNew_SingleDouble = 1;
				gTrainingNew_NormalHard = 1;
			}
			else if (lNoTurnRound > lNoControl)
			{
				// Types 5 and 6 scroll the training list to y = 400. All other picks scroll to the
				// top.
				gTrainingNew_Train = 5;
				gHorseTrainingScrollPos.y = 400;
			}
			else
			{
				gTrainingNew_Train = 6;
				gHorseTrainingScrollPos.y = 400;
			}
		}
		else if (lNoFit == 0)
		{
			if (lNoTurnRound > lNoControl)
			{
				gTrainingNew_Train = 5;
				gHorseTrainingScrollPos.y = 400;
			}
			else
			{
				gTrainingNew_Train = 6;
				gHorseTrainingScrollPos.y = 400;
			}
		}
		else if (lNoPower > lNoSpeed)
		{
			gTrainingNew_Train = 4;
			gHorseTrainingScrollPos.y = 0;
		}
		else if (lNoGreen + lNoDirt > (lNoStarting + lNoTurnRound + lNoControl) / 3)
		{
			if (lNoGreen > lNoDirt)
			{
				gTrainingNew_Train = 1;
				gHorseTrainingScrollPos.y = 0;
			}
			else
			{
				gTrainingNew_Train = 2;
				gHorseTrainingScrollPos.y = 0;
			}
			// The Fit gap sets the intensity. A gap of 1 or less gives single normal, 2 gives
			// single hard, 3 to 5 gives double normal, and more than 5 gives double hard.
			if (lNoFit <= 1)
			{
				gTrainingNew_SingleDouble = 1;
				gTrainingNew_NormalHard = 1;
			}
			else if (lNoFit <= 2)
			{
				gTrainingNew_SingleDouble = 1;
				gTrainingNew_NormalHard = 2;
			}
			else if (lNoFit <= 5)
			{
				gTrainingNew_SingleDouble = 2;
				gTrainingNew_NormalHard = 1;
			}
			else
			{
				gTrainingNew_SingleDouble = 2;
				gTrainingNew_NormalHard = 2;
			}
		}
		else if (lNoGreen <= lNoDirt)
		{
			gTrainingNew_Train = 3;
			gHorseTrainingScrollPos.y = 0;
		}
		else
		{
			gTrainingNew_Train = 7;
			gHorseTrainingScrollPos.y = 0;
		}
	}
	/// <summary>
	/// The order of checks matters. High AllowTrain (95 or more) gives 4 first, then a weight 15 or
	/// more past either bound gives 5, and only then are 1 and 2 weighed. Example: BWeight1 480,
	/// BWeight2 500, weight 470 and AllowTrain 50 give 1, because 480 - 470 = 10 is above 0.
	/// </summary>
	public virtual void  EatTips()
	{
		if (!(PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) < 95))
		{
			gTrainingNew_Eat = 4;
		}
		else if (!(PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORWeight[gSelectHorseNo]) < 15))
		{
			gTrainingNew_Eat = 5;
		}
		else if (!(PubF.ObjVal(PubF.gHORWeight[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORBWeight2[gSelectHorseNo]) < 15))
		{
			gTrainingNew_Eat = 5;
		}
		else if (!(PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) < 90))
		{
			if (!(PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORWeight[gSelectHorseNo]) <= 0))
			{
				gTrainingNew_Eat = 1;
			}
			else
			{
				gTrainingNew_Eat = 2;
			}
		}
		else if (!(PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORWeight[gSelectHorseNo]) <= 0))
		{
			gTrainingNew_Eat = 1;
		}
		else if (!(PubF.ObjVal(PubF.gHORWeight[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORBWeight2[gSelectHorseNo]) <= 0))
		{
			gTrainingNew_Eat = 2;
		}
		else
		{
			gTrainingNew_Eat = 1;
		}
	}
	/// <summary>
	/// Clears every change field and copies the current period before filling anything, so a
	/// disabled button or a retired horse leaves all deltas at 0.
	/// </summary>
	public virtual void  getTrainingChange()
	{
		lHorseChange_Weight = 0;
		lHorseChange_AllowTrain = 0;
		lHorseChange_MinDistance = 0;
		lHorseChange_MaxDistance = 0;
		lHorseChange_Speed = 0;
		lHorseChange_Power = 0;
		lHorseChange_Green = 0;
		lHorseChange_Dirt = 0;
		lHorseChange_Rain = 0;
		lHorseChange_Starting = 0;
		lHorseChange_TurnRound = 0;
		lHorseChange_Control = 0;
		lHorseChange_Heart = 0;
		lHorseChange_Oblique = 0;
		lHorseChange_Fit = 0;
		lHorseChange_FitNoChange = 0;
		lHorseChange_Clockwise = 0;
		lHorseChange_CounterClock = 0;
		lHorseChange_Period = AsString(PubF.gHORPeriod[gSelectHorseNo]);
		if (lTrainButtonOn)
		{
			if (PubF.CheckHorseStatus(AsString(PubF.gHORPeriod[gSelectHorseNo]), RuntimeServices.UnboxInt32(PubF.gHORAge[gSelectHorseNo])) < 3)
			{
				// Types 1 and 2 read both gTrainingNew_SingleDouble and gTrainingNew_NormalHard.
				// If either holds a value other than 1 or 2, the deltas stay at 0. Types 3 to 7
				// ignore both options.
				if (gTrainingNew_Train == 1)
				{
					if (gTrainingNew_SingleDouble == 1)
					{
						if (gTrainingNew_NormalHard == 1)
						{
							lHorseChange_Fit = 1;
							lHorseChange_Speed = 1;
							lHorseChange_AllowTrain = 5;
							lHorseChange_Green = 2;
							lHorseChange_Control = 1;
							lHorseChange_Weight = -2;
						}
						else if (gTrainingNew_NormalHard == 2)
						{
							lHorseChange_Fit = 2;
							lHorseChange_Speed = 2;
							lHorseChange_AllowTrain = 10;
							lHorseChange_Green = 3;
							lHorseChange_Control = 2;
							lHorseChange_Weight = -3;
						}
					}
					else if (gTrainingNew_SingleDouble == 2)
					{
						if (gTrainingNew_NormalHard == 1)
						{
							lHorseChange_Fit = 5;
							lHorseChange_Speed = 2;
							lHorseChange_Power = 1;
							lHorseChange_AllowTrain = 10;
							lHorseChange_Green = 2;
							lHorseChange_Heart = 2;
							lHorseChange_Weight = -2;
						}
						else if (gTrainingNew_NormalHard == 2)
						{
							lHorseChange_Fit = 10;
							lHorseChange_Speed = 3;
							lHorseChange_Power = 2;
							lHorseChange_AllowTrain = 15;
							lHorseChange_Green = 3;
							lHorseChange_Heart = 3;
							lHorseChange_Weight = -3;
						}
					}
				}
				else if (gTrainingNew_Train == 2)
				{
					if (gTrainingNew_SingleDouble == 1)
					{
						if (gTrainingNew_NormalHard == 1)
						{
							lHorseChange_Fit = 1;
							lHorseChange_Speed = 1;
							lHorseChange_AllowTrain = 5;
							lHorseChange_Dirt = 2;
							lHorseChange_Control = 1;
							lHorseChange_Weight = -2;
						}
						else if (gTrainingNew_NormalHard == 2)
						{
							lHorseChange_Fit = 2;
							lHorseChange_Speed = 2;
							lHorseChange_AllowTrain = 10;
							lHorseChange_Dirt = 3;
							lHorseChange_Control = 2;
							lHorseChange_Weight = -3;
						}
					}
					else if (gTrainingNew_SingleDouble == 2)
					{
						if (gTrainingNew_NormalHard == 1)
						{
							lHorseChange_Fit = 5;
							lHorseChange_Speed = 2;
							lHorseChange_Power = 1;
							lHorseChange_AllowTrain = 10;
							lHorseChange_Dirt = 2;
							lHorseChange_Heart = 2;
							lHorseChange_Weight = -2;
						}
						else if (gTrainingNew_NormalHard == 2)
						{
							lHorseChange_Fit = 10;
							lHorseChange_Speed = 3;
							lHorseChange_Power = 2;
							lHorseChange_AllowTrain = 15;
							lHorseChange_Dirt = 3;
							lHorseChange_Heart = 3;
							lHorseChange_Weight = -3;
						}
					}
				}
				else if (gTrainingNew_Train == 3)
				{
					lHorseChange_Fit = 15;
					lHorseChange_Green = 1;
					lHorseChange_AllowTrain = 20;
					lHorseChange_Starting = 5;
					lHorseChange_TurnRound = 5;
					lHorseChange_Control = 5;
					lHorseChange_Clockwise = 3;
					lHorseChange_CounterClock = 3;
					lHorseChange_Weight = -5;
				}
				else if (gTrainingNew_Train == 4)
				{
					lHorseChange_Fit = 5;
					lHorseChange_Power = 3;
					lHorseChange_AllowTrain = 15;
					lHorseChange_Heart = 3;
					lHorseChange_Oblique = 10;
					lHorseChange_Weight = -4;
				}
				else if (gTrainingNew_Train == 5)
				{
					lHorseChange_Speed = 1;
					lHorseChange_Power = 1;
					lHorseChange_AllowTrain = 5;
					lHorseChange_TurnRound = 10;
					lHorseChange_Clockwise = 3;
					lHorseChange_CounterClock = 3;
					lHorseChange_Weight = -2;
				}
				else if (gTrainingNew_Train == 6)
				{
					lHorseChange_Speed = 2;
					lHorseChange_Power = 2;
					lHorseChange_AllowTrain = 5;
					lHorseChange_Rain = 5;
					lHorseChange_Control = 10;
					lHorseChange_Weight = -2;
				}
				else if (gTrainingNew_Train == 7)
				{
					lHorseChange_Fit = 15;
					lHorseChange_Dirt = 1;
					lHorseChange_AllowTrain = 20;
					lHorseChange_Starting = 5;
					lHorseChange_TurnRound = 5;
					lHorseChange_Control = 5;
					lHorseChange_Clockwise = 3;
					lHorseChange_CounterClock = 3;
					lHorseChange_Weight = -5;
				}
				else if (gTrainingNew_Train == 8)
				{
					// Type 8 lowers Fit and AllowTrain and raises weight. A
					// gTrainingNew_SingleDouble of 1 gives the smaller change, and any other value
					// gives the larger one.
					if (gTrainingNew_SingleDouble == 1)
					{
						lHorseChange_Fit = -10;
						lHorseChange_AllowTrain = -50;
						lHorseChange_Weight = 15;
					}
					else
					{
						lHorseChange_Fit = -15;
						lHorseChange_AllowTrain = -100;
						lHorseChange_Weight = 40;
					}
				}
				// With AllowTrain at 100 or more, types 1 to 7 replace the stat gains with -2 each
				// and Fit with -10. From 90 to 99 the values are -1 and -5. Weight and AllowTrain
				// keep their table values in both cases.
				if (gTrainingNew_Train >= 1 && gTrainingNew_Train <= 7)
				{
					if (!(PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) < 100))
					{
						lHorseChange_Speed = -2;
						lHorseChange_Power = -2;
						lHorseChange_Green = -2;
						lHorseChange_Dirt = -2;
						lHorseChange_Rain = -2;
						lHorseChange_Starting = -2;
						lHorseChange_TurnRound = -2;
						lHorseChange_Control = -2;
						lHorseChange_Heart = -2;
						lHorseChange_Oblique = -2;
						lHorseChange_Fit = -10;
						lHorseChange_Clockwise = -2;
						lHorseChange_CounterClock = -2;
					}
					else if (!(PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) < 90))
					{
						lHorseChange_Speed = -1;
						lHorseChange_Power = -1;
						lHorseChange_Green = -1;
						lHorseChange_Dirt = -1;
						lHorseChange_Rain = -1;
						lHorseChange_Starting = -1;
						lHorseChange_TurnRound = -1;
						lHorseChange_Control = -1;
						lHorseChange_Heart = -1;
						lHorseChange_Oblique = -1;
						lHorseChange_Fit = -5;
						lHorseChange_Clockwise = -1;
						lHorseChange_CounterClock = -1;
					}
				}
			}
		}
	}
	/// <summary>
	/// Uses the same reset as getTrainingChange. Only lEatButtonOn and a status below 3 allow any
	/// nonzero delta.
	/// </summary>
	public virtual void  getEatChange()
	{
		lHorseChange_Weight = 0;
		lHorseChange_AllowTrain = 0;
		lHorseChange_MinDistance = 0;
		lHorseChange_MaxDistance = 0;
		lHorseChange_Speed = 0;
		lHorseChange_Power = 0;
		lHorseChange_Green = 0;
		lHorseChange_Dirt = 0;
		lHorseChange_Rain = 0;
		lHorseChange_Starting = 0;
		lHorseChange_TurnRound = 0;
		lHorseChange_Control = 0;
		lHorseChange_Heart = 0;
		lHorseChange_Oblique = 0;
		lHorseChange_Fit = 0;
		lHorseChange_FitNoChange = 0;
		lHorseChange_Clockwise = 0;
		lHorseChange_CounterClock = 0;
		lHorseChange_Period = AsString(PubF.gHORPeriod[gSelectHorseNo]);
		if (lEatButtonOn)
		{
			if (PubF.CheckHorseStatus(AsString(PubF.gHORPeriod[gSelectHorseNo]), RuntimeServices.UnboxInt32(PubF.gHORAge[gSelectHorseNo])) < 3)
			{
				if (gTrainingNew_Eat == 1)
				{
					lHorseChange_AllowTrain = -10;
					lHorseChange_Weight = 5;
				}
				else if (gTrainingNew_Eat == 2)
				{
					lHorseChange_AllowTrain = -15;
				}
				else if (gTrainingNew_Eat == 3 && RuntimeServices.EqualityOperator(PubF.gHORUseFood1[gSelectHorseNo], 0))
				{
					// Adds 12 to the period's last two characters, caps the result at 99 and keeps
					// the first three characters. For example, an ending of 45 becomes 57, and 95
					// is capped to 99.
					int lTemp = (int)(PubF.Val(PubF.Right(AsString(PubF.gHORPeriod[gSelectHorseNo]), 2)) + 12);
					if (lTemp > 99)
					{
						lTemp = 99;
					}
					lHorseChange_Period = PubF.Left(AsString(PubF.gHORPeriod[gSelectHorseNo]), 3) + PubF.CStr(lTemp);
				}
				else if (gTrainingNew_Eat == 4)
				{
					// Subtracts the whole current AllowTrain, so the result lands at 0.
					lHorseChange_AllowTrain = (int)(PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) * - 1);
				}
				else if (gTrainingNew_Eat == 5)
				{
					// Moves the weight to the midpoint of BWeight1 and BWeight2. For example,
					// BWeight1 480, BWeight2 500 and weight 460 give a target of 480 + 10 = 490, a
					// change of +30.
					lHorseChange_Weight = (int)(PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo]) + PubF.Int((PubF.ObjVal(PubF.gHORBWeight2[gSelectHorseNo]) - PubF.ObjVal(PubF.gHORBWeight1[gSelectHorseNo])) / 2));
					lHorseChange_Weight = (int)(lHorseChange_Weight - PubF.ObjVal(PubF.gHORWeight[gSelectHorseNo]));
				}
				else if (gTrainingNew_Eat == 6)
				{
					// Raises Fit to exactly 100 and sets FitNoChange to 1, while AllowTrain drops
					// by 30 and weight rises by 10.
					lHorseChange_Fit = (int)(100 - PubF.ObjVal(PubF.gHORFit[gSelectHorseNo]));
					lHorseChange_FitNoChange = 1;
					lHorseChange_AllowTrain = -30;
					lHorseChange_Weight = 10;
				}
			}
		}
	}
}
