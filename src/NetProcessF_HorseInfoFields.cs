/*
 * Reads fixed-order horse records out of the shared flat array PubF.gArr and writes them into the
 * parallel per-field arrays of PubF (owned horses) and BreedF (born horses). Each method takes a
 * read position lNo and a slot index, reads one field per position in a set order, and returns the
 * position after the record so a caller can parse several records back to back. With lAdd set, a
 * new slot is appended first, and the slot index passed in is replaced by the new last index.
 * Fields are matched to data purely by position, so the read order has to match the data laid out
 * in gArr.
 */
using Boo.Lang;
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
	/// <summary>
	/// Parses one owned-horse record starting at gArr[lNo] into slot lArrayID and returns the next
	/// unread position. Positions advance 147 in all, 145 stored fields plus two skipped, so a
	/// record starting at 0 returns 147. When lAdd is false, lArrayID must already be a valid slot
	/// and its values are overwritten in place. When lAdd is true, the passed lArrayID is ignored.
	/// </summary>
	public static int ChangeHorseInfo(int lNo, bool lAdd, int lArrayID)
	{
		if (lAdd)
		{
			// When gHORID has no entries, PushHorseInfo is called once more before the main push,
			// so an empty list is grown by an extra call before the new slot index is taken.
			if (PubF.gHORID.length <= 0)
			{
				MainScrF.PushHorseInfo();
			}
			MainScrF.PushHorseInfo();
			// The new record always goes into the last slot after pushing, whatever lArrayID the
			// caller passed.
			lArrayID = PubF.gHORID.length - 1;
		}
		// Each read below is paired with an lNo++ after it, so inserting, removing or reordering
		// any line shifts every later field onto the wrong position.
		PubF.gHORID[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Name, father, mother and comment are read with ArrayStr's third argument true; every
		// other text field here passes false.
		PubF.gHORName[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, true);
		lNo++;
		PubF.gHORRegisterRaceCount[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Group is derived from the register race count stored on the line above, so it has to
		// stay after that read; it takes no position in gArr, and lNo is not advanced.
		PubF.gHORRegisterGroup[lArrayID] = RaceF.CheckGroupFromRacCount(Boo.Lang.Runtime.RuntimeServices.UnboxInt64(PubF.gHORRegisterRaceCount[lArrayID]));
		PubF.gHORRegisterRaceNo[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORRegisterJOC_ID[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORLastRaceCount[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORLastRaceNo[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORPoint[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORAge[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORAgeCount[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORNoofRace[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Sex is read as text with ArrayStr, not as a number, like period, top speed, running
		// methods and the other text fields below.
		PubF.gHORSex[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORPeriod[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORWeight[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBWeight1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBWeight2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBornFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxSpeed[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBMaxSpeed[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMinSpeed[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBMinSpeed[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTopSpeed[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORAllowTrain[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBAllowTrain[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORDistance[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMinDistance[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxDistance[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORRunningMethod[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORBRunningMethod[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORRMPos[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORGoodRM[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORSpeedPer[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORPower[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORGreen[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORDirt[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORRain[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORStarting[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORControl[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTurnRound[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHeart[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORClockwise[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCounterClock[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHOROblique[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORFit[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORFitNo[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxSpeedPer[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxPower[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxGreen[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxDirt[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxRain[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxStarting[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxControl[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxTurnRound[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxHeart[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxClockwise[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxCounterClock[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMaxOblique[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORSpeedPerFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORPowerFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORGreenFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORDirtFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORRainFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORStartingFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORControlFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTurnRoundFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHeartFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORClockwiseFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCounterClockFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORObliqueFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// The run from HR through HLColor, like the flag and max blocks above, is read in one
		// unbroken sequence, so the block's order in gArr must match this order exactly.
		PubF.gHORHR[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHair[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHA[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHB[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHC[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHD[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHE[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHF[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHG[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHH[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHI[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHJ[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHK[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHL[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHLColor[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORItemALevel[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORItemBLevel[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORItemCLevel[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORItemDLevel[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBodyMark[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORMarkColor1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORMarkColor2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORPattern[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORPatternColor[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORLineColor[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORFather[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, true);
		lNo++;
		PubF.gHORMother[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, true);
		lNo++;
		PubF.gHORTrain1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORNoofTrain1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORNoofTrain2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORSpecialTrain1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTrainRaceCount[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTrainRaceNo[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTrainTime1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTrainTime2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORTrainMonth[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHOREatMonth[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORRegisterMonth[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORComment[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, true);
		lNo++;
		PubF.gHORGrade[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORGradePer[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCurRaceCount[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCurRecord[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORCurPoint[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORINT[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORG1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORG2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORG3[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORFirst[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORSecond[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORThird[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORFourth[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORLost[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORWinAmount[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCupINT[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCupG1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCupG2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCupG3[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// After the result list, lNo is advanced twice more with nothing stored, skipping two
		// positions in gArr before the special list.
		PubF.gHORResultList[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		lNo++;
		lNo++;
		PubF.gHORSpecialList[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORSpecialList2[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORRunDebry[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORUseFood1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORUseItem1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORUseItem2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORUseItem3[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORUseItem4[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORJockeyTime[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORBornDate[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORBorn[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORBreedPoint[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORHHCNo[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORCoinChamp_Count[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Skill, transfer and status are the last three fields of the record; status ends at the
		// position this method returns.
		PubF.gHORSkill[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		PubF.gHORTransferHorse[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		PubF.gHORStatus[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// CalDisplayRatio is called for the slot only after every field of the record has been
		// written.
		PubF.CalDisplayRatio(lArrayID);
		// Only for a newly appended slot: its sort id and number start equal to the slot index,
		// and it becomes the selected horse.
		if (lAdd)
		{
			PubF.gHORSortID[lArrayID] = lArrayID;
			PubF.gHORNo[lArrayID] = lArrayID;
			MainScrF.gSelectHorseNo = lArrayID;
		}
		// Returned lNo points just past the record, for example 10 in gives 157 out, ready for the
		// next record's parse.
		return lNo;
	}

	/// <summary>
	/// Parses one born-horse record from gArr[lNo] into BreedF's parallel arrays at slot lArrayID
	/// and returns the next unread position. It advances 34 positions in all, so a start of 20
	/// returns 54. With lAdd it appends a slot through PushBornHorseList, using the same extra-call
	/// rule for an empty list as the owned-horse parser, and ignores the passed lArrayID.
	/// </summary>
	public static int ChangeBornHorseInfo(int lNo, bool lAdd, int lArrayID)
	{
		if (lAdd)
		{
			// On an empty gBHO_ID, PushBornHorseList runs an extra time before the main push.
			if (BreedF.gBHO_ID.length <= 0)
			{
				BreedF.PushBornHorseList();
			}
			BreedF.PushBornHorseList();
			// The new record is written to the last slot after pushing.
			lArrayID = BreedF.gBHO_ID.length - 1;
		}
		BreedF.gBHO_ID[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Name is read with ArrayStr's flag true; sex and the other text fields in this record
		// pass false.
		BreedF.gBHO_Name[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, true);
		lNo++;
		BreedF.gBHO_Age[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Sex[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		BreedF.gBHO_BornFlag[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_MinDistance[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_MaxDistance[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Distance comes from the min and max distance just stored, joined by Boo's runtime
		// addition of their CStr forms and passed through Val; it uses no position in gArr, so lNo
		// is not advanced and it must stay after both reads.
		BreedF.gBHO_Distance[lArrayID] = PubF.Val(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr(BreedF.gBHO_MinDistance[lArrayID]), PubF.CStr(BreedF.gBHO_MaxDistance[lArrayID])));
		// The running method is the next field in gArr right after max distance, because the
		// derived distance above consumed nothing.
		BreedF.gBHO_BRunningMethod[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		BreedF.gBHO_SpeedPer[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Power[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Green[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Dirt[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Rain[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Starting[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Control[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_TurnRound[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Heart[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Clockwise[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_CounterClock[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Oblique[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_HR[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Hair[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// HHC number and horse id follow the hair field directly in the record; their order is
		// fixed by position like every other read.
		BreedF.gBHO_HHC_No[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_HOR_ID[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_Grade[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_GradePer[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// The sort key combines grade and grade percent, for example grade 3 and percent 45 give
		// 3*100+45 = 345. Grade decides the order as long as the percent stays below 100. It is
		// computed from values already stored, so it must follow both reads and takes no gArr
		// position.
		BreedF.gBHO_SortGrade[lArrayID] = PubF.ObjVal(BreedF.gBHO_Grade[lArrayID]) * 100 + PubF.ObjVal(BreedF.gBHO_GradePer[lArrayID]);
		BreedF.gBHO_INT[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_G1[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_G2[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_G3[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// The special list is read as text, between G3 and the born field.
		BreedF.gBHO_SpecialList[lArrayID] = PubF.ArrayStr(PubF.gArr, lNo, false);
		lNo++;
		BreedF.gBHO_Born[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		BreedF.gBHO_BreedPoint[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Recover is the last field of a born-horse record; the lNo++ after it gives the value
		// this method returns.
		BreedF.gBHO_Recover[lArrayID] = PubF.ArrayNum(PubF.gArr, lNo);
		lNo++;
		// Only a newly appended entry sets its sort number to the slot index, moves the breed
		// list's vertical scroll position and becomes the selected born horse.
		if (lAdd)
		{
			BreedF.gBHO_SortNo[lArrayID] = lArrayID;
			BreedF.gBreedScrollPos.y = 100000;
			BreedF.gBHO_Select = lArrayID;
		}
		// Returns the position just after this record so further born-horse records in gArr can be
		// parsed in sequence.
		return lNo;
	}
}
