/*
 * Builds and drives a selection list of horses whose Born value is 0, from which the player picks
 * horses to use on one chosen target horse. PrepareRecoverList records the target, copies every
 * qualifying row of the gBHO_ parallel arrays into the matching lRecover_ arrays, sorts them and
 * switches gRecoverMode on. RecoverSelect is then called per toggle and recomputes the previewed
 * BornFlag and the fee. PrepareRecoverHorse checks the fee against PubF.gCoin, collects the picked
 * IDs into gRecoverHorseID and flags a "B15" network request. All lRecover_ arrays and ButRecover
 * stay index-aligned and keep a blank placeholder at index 0, so real rows start at 1.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class BreedF : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Rebuilds the recovery list from scratch on each call, discarding any earlier selection, and
	/// leaves the window scrolled to the top.
	/// </summary>
	public virtual void PrepareRecoverList()
	{
		// The target is read through gBHO_SortNo, so gBHO_Select is a position in the sorted
		// order, not a raw gBHO_ index; the same indirection is used for the name and BornFlag
		// below.
		gRecoverToBHO_ID = Boo.Lang.Runtime.RuntimeServices.UnboxInt64(gBHO_ID[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])]);
		gRecoverToBHO_Name = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(gBHO_Name[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])], typeof(string));
		gRecoverToBHO_BornFlag = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_BornFlag[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[gBHO_Select])]);
		// The preview starts with no fee and with the target's current BornFlag, matching what
		// RecoverSelect produces when nothing is picked.
		lRecover_TempCoin = 0;
		lRecover_TempBornFlag = gRecoverToBHO_BornFlag;
		// Every lRecover_ array and ButRecover must be cleared and refilled together, because a
		// row is addressed by one shared index across all of them.
		lRecover_No.Clear();
		lRecover_ID.Clear();
		lRecover_SortNo.Clear();
		lRecover_Name.Clear();
		lRecover_Age.Clear();
		lRecover_Sex.Clear();
		lRecover_BornFlag.Clear();
		lRecover_MinDistance.Clear();
		lRecover_MaxDistance.Clear();
		lRecover_Distance.Clear();
		lRecover_BRunningMethod.Clear();
		lRecover_SpeedPer.Clear();
		lRecover_Power.Clear();
		lRecover_Green.Clear();
		lRecover_Dirt.Clear();
		lRecover_Rain.Clear();
		lRecover_Starting.Clear();
		lRecover_Control.Clear();
		lRecover_TurnRound.Clear();
		lRecover_Heart.Clear();
		lRecover_Clockwise.Clear();
		lRecover_CounterClock.Clear();
		lRecover_Oblique.Clear();
		lRecover_HR.Clear();
		lRecover_Hair.Clear();
		lRecover_HHC_No.Clear();
		lRecover_HOR_ID.Clear();
		lRecover_Grade.Clear();
		lRecover_GradePer.Clear();
		lRecover_SortGrade.Clear();
		lRecover_INT.Clear();
		lRecover_G1.Clear();
		lRecover_G2.Clear();
		lRecover_G3.Clear();
		lRecover_SpecialList.Clear();
		lRecover_SpecialList2.Clear();
		lRecover_SpecialList3.Clear();
		lRecover_SpecialList4.Clear();
		lRecover_Born.Clear();
		lRecover_BreedPoint.Clear();
		lRecover_Recover.Clear();
		lRecover_Select.Clear();
		ButRecover.Clear();
		// Index 0 of each array is a blank placeholder row; every loop over these arrays starts at
		// 1 and skips it.
		lRecover_No.Push(0);
		lRecover_ID.Push(0);
		lRecover_SortNo.Push(0);
		lRecover_Name.Push(string.Empty);
		lRecover_Age.Push(0);
		lRecover_Sex.Push(string.Empty);
		lRecover_BornFlag.Push(0);
		lRecover_MinDistance.Push(0);
		lRecover_MaxDistance.Push(0);
		lRecover_Distance.Push(0);
		lRecover_BRunningMethod.Push(string.Empty);
		lRecover_SpeedPer.Push(0);
		lRecover_Power.Push(0);
		lRecover_Green.Push(0);
		lRecover_Dirt.Push(0);
		lRecover_Rain.Push(0);
		lRecover_Starting.Push(0);
		lRecover_Control.Push(0);
		lRecover_TurnRound.Push(0);
		lRecover_Heart.Push(0);
		lRecover_Clockwise.Push(0);
		lRecover_CounterClock.Push(0);
		lRecover_Oblique.Push(0);
		lRecover_HR.Push(0);
		lRecover_Hair.Push(0);
		lRecover_HHC_No.Push(0);
		lRecover_HOR_ID.Push(0);
		lRecover_Grade.Push(0);
		lRecover_GradePer.Push(0);
		lRecover_SortGrade.Push(0);
		lRecover_INT.Push(0);
		lRecover_G1.Push(0);
		lRecover_G2.Push(0);
		lRecover_G3.Push(0);
		lRecover_SpecialList.Push(string.Empty);
		lRecover_SpecialList2.Push(string.Empty);
		lRecover_SpecialList3.Push(string.Empty);
		lRecover_SpecialList4.Push(string.Empty);
		lRecover_Born.Push(0);
		lRecover_BreedPoint.Push(0);
		lRecover_Recover.Push(0);
		lRecover_Select.Push(false);
		ButRecover.Push(new Rect(0, 0, 0, 0));
		// Starting at 1 skips index 0 of the gBHO_ arrays; i walks the sorted order, and
		// gBHO_SortNo[i] gives the raw index that each field is read from.
		for (int i = 1; i < gBHO_ID.length; i++)
		{
			// Only horses whose Born value equals 0 become candidates; for example, if four of
			// nine horses pass, the list ends with five entries counting the placeholder.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gBHO_Born[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])], 0))
			{
				// A blank row is appended to every array first, so lRecover_ID.length - 1 below is
				// the index of this new row in all of them.
				lRecover_No.Push(0);
				lRecover_ID.Push(0);
				lRecover_SortNo.Push(0);
				lRecover_Name.Push(string.Empty);
				lRecover_Age.Push(0);
				lRecover_Sex.Push(string.Empty);
				lRecover_BornFlag.Push(0);
				lRecover_MinDistance.Push(0);
				lRecover_MaxDistance.Push(0);
				lRecover_Distance.Push(0);
				lRecover_BRunningMethod.Push(string.Empty);
				lRecover_SpeedPer.Push(0);
				lRecover_Power.Push(0);
				lRecover_Green.Push(0);
				lRecover_Dirt.Push(0);
				lRecover_Rain.Push(0);
				lRecover_Starting.Push(0);
				lRecover_Control.Push(0);
				lRecover_TurnRound.Push(0);
				lRecover_Heart.Push(0);
				lRecover_Clockwise.Push(0);
				lRecover_CounterClock.Push(0);
				lRecover_Oblique.Push(0);
				lRecover_HR.Push(0);
				lRecover_Hair.Push(0);
				lRecover_HHC_No.Push(0);
				lRecover_HOR_ID.Push(0);
				lRecover_Grade.Push(0);
				lRecover_GradePer.Push(0);
				lRecover_SortGrade.Push(0);
				lRecover_INT.Push(0);
				lRecover_G1.Push(0);
				lRecover_G2.Push(0);
				lRecover_G3.Push(0);
				lRecover_SpecialList.Push(string.Empty);
				lRecover_SpecialList2.Push(string.Empty);
				lRecover_SpecialList3.Push(string.Empty);
				lRecover_SpecialList4.Push(string.Empty);
				lRecover_Born.Push(0);
				lRecover_BreedPoint.Push(0);
				lRecover_Recover.Push(0);
				lRecover_Select.Push(false);
				ButRecover.Push(new Rect(0, 0, 0, 0));
				// lRecover_No keeps i, the horse's position in the gBHO_ sorted order, while the
				// other fields are copied from the raw index.
				lRecover_No[lRecover_ID.length - 1] = i;
				lRecover_ID[lRecover_ID.length - 1] = gBHO_ID[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SortNo[lRecover_ID.length - 1] = gBHO_SortNo[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Name[lRecover_ID.length - 1] = gBHO_Name[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Age[lRecover_ID.length - 1] = gBHO_Age[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Sex[lRecover_ID.length - 1] = gBHO_Sex[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_BornFlag[lRecover_ID.length - 1] = gBHO_BornFlag[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_MinDistance[lRecover_ID.length - 1] = gBHO_MinDistance[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_MaxDistance[lRecover_ID.length - 1] = gBHO_MaxDistance[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Distance[lRecover_ID.length - 1] = gBHO_Distance[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_BRunningMethod[lRecover_ID.length - 1] = gBHO_BRunningMethod[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SpeedPer[lRecover_ID.length - 1] = gBHO_SpeedPer[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Power[lRecover_ID.length - 1] = gBHO_Power[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Green[lRecover_ID.length - 1] = gBHO_Green[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Dirt[lRecover_ID.length - 1] = gBHO_Dirt[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Rain[lRecover_ID.length - 1] = gBHO_Rain[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Starting[lRecover_ID.length - 1] = gBHO_Starting[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Control[lRecover_ID.length - 1] = gBHO_Control[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_TurnRound[lRecover_ID.length - 1] = gBHO_TurnRound[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Heart[lRecover_ID.length - 1] = gBHO_Heart[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Clockwise[lRecover_ID.length - 1] = gBHO_Clockwise[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_CounterClock[lRecover_ID.length - 1] = gBHO_CounterClock[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Oblique[lRecover_ID.length - 1] = gBHO_Oblique[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_HR[lRecover_ID.length - 1] = gBHO_HR[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Hair[lRecover_ID.length - 1] = gBHO_Hair[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_HHC_No[lRecover_ID.length - 1] = gBHO_HHC_No[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_HOR_ID[lRecover_ID.length - 1] = gBHO_HOR_ID[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Grade[lRecover_ID.length - 1] = gBHO_Grade[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_GradePer[lRecover_ID.length - 1] = gBHO_GradePer[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SortGrade[lRecover_ID.length - 1] = gBHO_SortGrade[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_INT[lRecover_ID.length - 1] = gBHO_INT[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_G1[lRecover_ID.length - 1] = gBHO_G1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_G2[lRecover_ID.length - 1] = gBHO_G2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_G3[lRecover_ID.length - 1] = gBHO_G3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SpecialList[lRecover_ID.length - 1] = gBHO_SpecialList[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SpecialList2[lRecover_ID.length - 1] = gBHO_SpecialList2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SpecialList3[lRecover_ID.length - 1] = gBHO_SpecialList3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_SpecialList4[lRecover_ID.length - 1] = gBHO_SpecialList4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Born[lRecover_ID.length - 1] = gBHO_Born[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_BreedPoint[lRecover_ID.length - 1] = gBHO_BreedPoint[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				lRecover_Recover[lRecover_ID.length - 1] = gBHO_Recover[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gBHO_SortNo[i])];
				// New rows start unselected with an empty button rectangle, which is presumably
				// filled in when the list is drawn.
				lRecover_Select[lRecover_ID.length - 1] = false;
				ButRecover[lRecover_ID.length - 1] = new Rect(0, 0, 0, 0);
			}
		}
		// Sorting reuses the current gBHO_SortBy, so the list opens in the same order as the main
		// horse list.
		SortRecoverList(gBHO_SortBy);
		lRecoverScrollPos = Vector2.zero;
		// Each row is 60 units high and the placeholder is excluded; with 3 candidates, length is
		// 4 and the height is 180.
		lRecoverScrollArea.height = (lRecover_ID.length - 1) * 60;
		// Setting this last means the mode turns on only after all arrays are filled and sorted.
		gRecoverMode = true;
	}

	/// <summary>
	/// Same code table as SortBornHorseList, applied to the recovery list.
	/// </summary>
	public virtual void SortRecoverList(int lSortBy)
	{
		UnityScript.Lang.Array lKey = null;
		bool lText = false;
		// The sort code packs the column and the direction: the column is lSortBy / 2 and the
		// direction is lSortBy % 2 + 1. For example, 5 gives column 2 (SortGrade) with argument 2,
		// and 14 gives column 7 (Green) with argument 1.
		switch (lSortBy / 2)
		{
			// lText marks string columns, so PubF.SortArray is told to compare them as text rather
			// than as numbers.
			case 1: lKey = lRecover_Name; lText = true; break;
			case 2: lKey = lRecover_SortGrade; break;
			case 3: lKey = lRecover_Born; break;
			case 4: lKey = lRecover_Sex; lText = true; break;
			case 5: lKey = lRecover_Distance; break;
			case 6: lKey = lRecover_BRunningMethod; lText = true; break;
			case 7: lKey = lRecover_Green; break;
			case 8: lKey = lRecover_Dirt; break;
			case 9: lKey = lRecover_Rain; break;
		}
		// A code whose column falls outside 1 to 9 (lSortBy below 2 or above 19) finds no key and
		// leaves lRecover_SortNo in its current order.
		if (lKey != null)
		{
			// Only the order array is replaced; the data arrays keep their positions, so a row
			// index means the same horse after sorting.
			lRecover_SortNo = PubF.SortArray(lKey, lRecover_SortNo, lText, lSortBy % 2 + 1);
		}
	}

	/// <summary>
	/// Toggles recovery horse k. The readiness shown adds what each picked horse gives, at most
	/// 100; the fee is a flat gRecoverHorseCoin once one horse is picked, 0 with none.
	/// </summary>
	public virtual void RecoverSelect(int k)
	{
		// Any value other than true, including a never-set entry, becomes true, and true becomes
		// false.
		lRecover_Select[k] = !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRecover_Select[k], true);
		// The totals are recomputed from every selected row on each toggle rather than adjusted by
		// one step, so deselecting needs no subtraction.
		lRecover_TempBornFlag = gRecoverToBHO_BornFlag;
		lRecover_TempCoin = 0;
		// The loop starts at 1, so the placeholder row never counts, even if its flag were set.
		for (int i = 1; i < lRecover_Select.length; i++)
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRecover_Select[i], true))
			{
				// The cap is applied after each addition. For example, a base of 70 with picks
				// adding 20 and then 15 gives 90 and then min(100, 105) = 100.
				lRecover_TempBornFlag = System.Math.Min(100, lRecover_TempBornFlag + getAddBornFlag(PubF.ObjVal(lRecover_INT[i]), PubF.ObjVal(lRecover_G1[i]), (string)lRecover_SpecialList[i], (string)lRecover_SpecialList2[i], (string)lRecover_SpecialList3[i], (string)lRecover_SpecialList4[i]));
				lRecover_TempCoin = PubF.gRecoverHorseCoin;
			}
		}
	}

	/// <summary>
	/// Needs enough coins for the fee. The picked horses' IDs are kept for the B15 request.
	/// </summary>
	public virtual void PrepareRecoverHorse()
	{
		// With nothing selected the fee is 0, so this check passes and the request below goes
		// ahead with an empty ID list.
		if (PubF.gCoin < lRecover_TempCoin)
		{
			// The message includes the player's current coin count; the trailing 1 is passed
			// straight to MsgBoxF and nothing else is done.
			MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
		}
		else
		{
			// The ID list is rebuilt from the current selections, so IDs left from an earlier
			// attempt are never sent.
			gRecoverHorseID.Clear();
			for (int i = 1; i < lRecover_Select.length; i++)
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRecover_Select[i], true))
				{
					// IDs are collected in row order, which is the order the rows were added
					// rather than the sorted display order.
					gRecoverHorseID.Push(lRecover_ID[i]);
				}
			}
			// This method does not contact the server itself; it only sets NetProcessF's start
			// flag and the "B15" connect type for NetProcessF to act on.
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "B15";
		}
	}
}
