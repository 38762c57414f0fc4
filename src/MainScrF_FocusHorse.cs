/*
 * Tracks which horse the stable screen focuses on, over parallel PubF.gHOR* lists that share one
 * index per horse. ClearHorseInfo empties those lists together and resets the selection to 0.
 * ChangeFocusHorse works out whether the focused horse or the info tab changed. It calls
 * ChangeMonitor to switch cameras, textures, animations and name labels, then shows or hides the
 * main horse model by training and racing state. ChangeMonitor reads the selected index and up to
 * two following horses, so gSelectHorseNo must already be set when it runs.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class MainScrF : MonoBehaviour
{
	/// <summary>
	/// Clears the lists as one block so they stay the same length, since other methods read several
	/// of them at the same gSelectHorseNo index.
	/// </summary>
	public static void ClearHorseInfo()
	{
		PubF.gHORSortID.Clear();
		PubF.gHORID.Clear();
		PubF.gHORNo.Clear();
		PubF.gHORName.Clear();
		PubF.gHORRegisterRaceCount.Clear();
		PubF.gHORRegisterGroup.Clear();
		PubF.gHORRegisterRaceNo.Clear();
		PubF.gHORRegisterJOC_ID.Clear();
		PubF.gHORLastRaceCount.Clear();
		PubF.gHORLastRaceNo.Clear();
		PubF.gHORPoint.Clear();
		PubF.gHORAge.Clear();
		PubF.gHORAgeCount.Clear();
		PubF.gHORNoofRace.Clear();
		PubF.gHORSex.Clear();
		PubF.gHORPeriod.Clear();
		PubF.gHORWeight.Clear();
		PubF.gHORBWeight1.Clear();
		PubF.gHORBWeight2.Clear();
		PubF.gHORBornFlag.Clear();
		PubF.gHORMaxSpeed.Clear();
		PubF.gHORBMaxSpeed.Clear();
		PubF.gHORMinSpeed.Clear();
		PubF.gHORBMinSpeed.Clear();
		PubF.gHORTopSpeed.Clear();
		PubF.gHORAllowTrain.Clear();
		PubF.gHORBAllowTrain.Clear();
		PubF.gHORDistance.Clear();
		PubF.gHORMinDistance.Clear();
		PubF.gHORMaxDistance.Clear();
		PubF.gHORRunningMethod.Clear();
		PubF.gHORBRunningMethod.Clear();
		PubF.gHORRMPos.Clear();
		PubF.gHORGoodRM.Clear();
		PubF.gHORSpeedPer.Clear();
		PubF.gHORPower.Clear();
		PubF.gHORGreen.Clear();
		PubF.gHORDirt.Clear();
		PubF.gHORRain.Clear();
		PubF.gHORStarting.Clear();
		PubF.gHORControl.Clear();
		PubF.gHORTurnRound.Clear();
		PubF.gHORHeart.Clear();
		PubF.gHORClockwise.Clear();
		PubF.gHORCounterClock.Clear();
		PubF.gHOROblique.Clear();
		PubF.gHORFit.Clear();
		PubF.gHORFitNo.Clear();
		PubF.gHORMaxSpeedPer.Clear();
		PubF.gHORMaxPower.Clear();
		PubF.gHORMaxGreen.Clear();
		PubF.gHORMaxDirt.Clear();
		PubF.gHORMaxRain.Clear();
		PubF.gHORMaxStarting.Clear();
		PubF.gHORMaxControl.Clear();
		PubF.gHORMaxTurnRound.Clear();
		PubF.gHORMaxHeart.Clear();
		PubF.gHORMaxClockwise.Clear();
		PubF.gHORMaxCounterClock.Clear();
		PubF.gHORMaxOblique.Clear();
		PubF.gHORSpeedPerFlag.Clear();
		PubF.gHORPowerFlag.Clear();
		PubF.gHORGreenFlag.Clear();
		PubF.gHORDirtFlag.Clear();
		PubF.gHORRainFlag.Clear();
		PubF.gHORStartingFlag.Clear();
		PubF.gHORControlFlag.Clear();
		PubF.gHORTurnRoundFlag.Clear();
		PubF.gHORHeartFlag.Clear();
		PubF.gHORClockwiseFlag.Clear();
		PubF.gHORCounterClockFlag.Clear();
		PubF.gHORObliqueFlag.Clear();
		PubF.gHORHR.Clear();
		PubF.gHORHair.Clear();
		PubF.gHORHA.Clear();
		PubF.gHORHB.Clear();
		PubF.gHORHC.Clear();
		PubF.gHORHD.Clear();
		PubF.gHORHE.Clear();
		PubF.gHORHF.Clear();
		PubF.gHORHG.Clear();
		PubF.gHORHH.Clear();
		PubF.gHORHI.Clear();
		PubF.gHORHJ.Clear();
		PubF.gHORHK.Clear();
		PubF.gHORHL.Clear();
		PubF.gHORHLColor.Clear();
		PubF.gHORItemALevel.Clear();
		PubF.gHORItemBLevel.Clear();
		PubF.gHORItemCLevel.Clear();
		PubF.gHORItemDLevel.Clear();
		PubF.gHORBodyMark.Clear();
		PubF.gHORMarkColor1.Clear();
		PubF.gHORMarkColor2.Clear();
		PubF.gHORPattern.Clear();
		PubF.gHORPatternColor.Clear();
		PubF.gHORLineColor.Clear();
		PubF.gHORTrain1.Clear();
		PubF.gHORNoofTrain1.Clear();
		PubF.gHORNoofTrain2.Clear();
		PubF.gHORSpecialTrain1.Clear();
		PubF.gHORTrainRaceCount.Clear();
		PubF.gHORTrainRaceNo.Clear();
		PubF.gHORTrainTime1.Clear();
		PubF.gHORTrainTime2.Clear();
		PubF.gHORTrainMonth.Clear();
		PubF.gHOREatMonth.Clear();
		PubF.gHORRegisterMonth.Clear();
		PubF.gHORComment.Clear();
		PubF.gHORGrade.Clear();
		PubF.gHORGradePer.Clear();
		PubF.gHORCurRaceCount.Clear();
		PubF.gHORCurRecord.Clear();
		PubF.gHORCurPoint.Clear();
		PubF.gHORINT.Clear();
		PubF.gHORG1.Clear();
		PubF.gHORG2.Clear();
		PubF.gHORG3.Clear();
		PubF.gHORFirst.Clear();
		PubF.gHORSecond.Clear();
		PubF.gHORThird.Clear();
		PubF.gHORFourth.Clear();
		PubF.gHORLost.Clear();
		PubF.gHORCupINT.Clear();
		PubF.gHORCupG1.Clear();
		PubF.gHORCupG2.Clear();
		PubF.gHORCupG3.Clear();
		PubF.gHORWinAmount.Clear();
		PubF.gHORResultList.Clear();
		PubF.gHORCupList.Clear();
		PubF.gHORCupList2.Clear();
		PubF.gHORCupList3.Clear();
		PubF.gHORCupList4.Clear();
		PubF.gHORSpecialList.Clear();
		PubF.gHORSpecialList2.Clear();
		PubF.gHORSpecialList3.Clear();
		PubF.gHORSpecialList4.Clear();
		PubF.gHORKingHorseList.Clear();
		PubF.gHORTopHorse.Clear();
		PubF.gHORRunDebry.Clear();
		PubF.gHORUseFood1.Clear();
		PubF.gHORUseItem1.Clear();
		PubF.gHORUseItem2.Clear();
		PubF.gHORUseItem3.Clear();
		PubF.gHORUseItem4.Clear();
		PubF.gHORJockeyTime.Clear();
		PubF.gHORBornDate.Clear();
		PubF.gHORBorn.Clear();
		PubF.gHORBreedPoint.Clear();
		PubF.gHORHHCNo.Clear();
		PubF.gHORCoinChamp_Count.Clear();
		PubF.gHORSkill.Clear();
		PubF.gHORTransferHorse.Clear();
		PubF.gHORStatus.Clear();
		PubF.gHORFather.Clear();
		PubF.gHORMother.Clear();
		PubF.gHORSpeedRatio.Clear();
		PubF.gHORPowerRatio.Clear();
		PubF.gHORSortSPRatio.Clear();
		PubF.gHORStartingRatio.Clear();
		PubF.gHORTurnRoundRatio.Clear();
		PubF.gHORControlRatio.Clear();
		PubF.gHORSortSTCRatio.Clear();
		PubF.gHORCondition.Clear();
		PubF.gHORTexture.Clear();
		// Resetting the index keeps later reads at gSelectHorseNo from using a position left over
		// from the cleared data.
		gSelectHorseNo = 0;
	}

	/// <summary>
	/// True when the horse's gHORSpecialTrain1 entry equals 2, 3, 5, 13 or 14, and false for any
	/// other value. The comparison goes through RuntimeServices.EqualityOperator because list
	/// entries are objects. For example, a stored 13 returns true and a stored 4 returns false.
	/// lHorseNo must be a valid index into the list.
	/// </summary>
	public virtual bool CheckSpecialTrain1(int lHorseNo)
	{
		return RuntimeServices.EqualityOperator(PubF.gHORSpecialTrain1[lHorseNo], 2) || RuntimeServices.EqualityOperator(PubF.gHORSpecialTrain1[lHorseNo], 3) || RuntimeServices.EqualityOperator(PubF.gHORSpecialTrain1[lHorseNo], 5) || RuntimeServices.EqualityOperator(PubF.gHORSpecialTrain1[lHorseNo], 13) || RuntimeServices.EqualityOperator(PubF.gHORSpecialTrain1[lHorseNo], 14);
	}

	public virtual void ChangeFocusHorse(int lHorseNo)
	{
		// Needs more than one entry in gHORID; with 0 or 1 entries the else branch hides the three
		// models and blanks the labels instead of indexing the lists.
		if (PubF.gHORID.length > 1)
		{
			// changed gathers both triggers, so ChangeMonitor runs at most once per call even when
			// the horse and the tab both changed.
			bool changed = false;
			// The test compares the stored gSelectHorseNo, not lHorseNo, against the recorded old
			// number and against the old ID at that index, and lHorseNo is adopted only when one
			// of those differs. A matching number with a different ID at that index still counts
			// as a change.
			if (gSelectOldHorseNo != gSelectHorseNo || !RuntimeServices.EqualityOperator(gSelectOldHorseID, PubF.gHORID[gSelectHorseNo]))
			{
				gSelectHorseNo = lHorseNo;
				// The mark and line colours of the newly selected horse are cached as unboxed ints
				// in the gTemp fields.
				gTempMaskColorNo1 = RuntimeServices.UnboxInt32(PubF.gHORMarkColor1[gSelectHorseNo]);
				gTempMaskColorNo2 = RuntimeServices.UnboxInt32(PubF.gHORMarkColor2[gSelectHorseNo]);
				gTempLineColorNo = RuntimeServices.UnboxInt32(PubF.gHORLineColor[gSelectHorseNo]);
				// Recording both number and ID here makes the next call with the same selection
				// skip this block.
				gSelectOldHorseNo = gSelectHorseNo;
				gSelectOldHorseID = RuntimeServices.UnboxInt64(PubF.gHORID[gSelectHorseNo]);
				// Training progress is reset whenever the focus block runs.
				lTrainingProcess = false;
				changed = true;
			}
			// A switch of info tab alone also forces a refresh, even when the horse is the same.
			if (gSelectOldHorseInfo != gSelectHorseInfo)
			{
				gSelectOldHorseInfo = gSelectHorseInfo;
				changed = true;
			}
			if (changed)
			{
				ChangeMonitor();
			}
			// Visibility of the main model is re-evaluated on every call, not only when something
			// changed.
			int racingState = RaceF.CheckisRacing(gSelectHorseNo);
			// inTraining holds when gHORTrainMonth is not below gNoofWeek and gHORTrain1 equals 8.
			// For example, TrainMonth 12 with gNoofWeek 10 and Train1 8 hides the model, while
			// TrainMonth 9 leaves it to the racing check.
			bool inTraining = !(PubF.ObjVal(PubF.gHORTrainMonth[gSelectHorseNo]) < PubF.gNoofWeek) && RuntimeServices.EqualityOperator(PubF.gHORTrain1[gSelectHorseNo], 8);
			// Training is checked first; racing states 1 and 2 also hide the model, and any other
			// racing state shows it.
			if (inTraining)
			{
				ObjHorseHPmodel.SetActive(false);
			}
			else if (racingState == 1 || racingState == 2)
			{
				ObjHorseHPmodel.SetActive(false);
			}
			else
			{
				ObjHorseHPmodel.SetActive(true);
			}
			// The history is rebuilt only when the focus or the info tab changed, and only on
			// detail screen 2.
			if (changed && gHorseDetailScreen == 2)
			{
				PrepareHorseHistory();
			}
		}
		else
		{
			// With too few horses, all three models and the number and name labels are cleared.
			ObjHorseHPmodel.SetActive(false);
			ObjHorseHPmodel2.SetActive(false);
			ObjHorseHPmodel3.SetActive(false);
			ObjHorseNo[1].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseNo[2].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseNo[3].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseName[1].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseName[2].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseName[3].GetComponent<TextMesh>().text = string.Empty;
		}
	}

	/// <summary>
	/// Sets up the stable display for the current gSelectHorseNo and gSelectHorseInfo. Info tab 4
	/// shows the ranch camera and the item view. Any other tab shows the stable camera, with the
	/// selected horse and up to two following horses on renderers 1 to 3. The method ends by
	/// clearing the hospital training fields.
	/// </summary>
	public virtual void ChangeMonitor()
	{
		lTrainingProcess = false;
		// In each branch exactly one of the stable and ranch cameras is left active, and the race,
		// walk and swim cameras and the climb prefab are hidden.
		if (gSelectHorseInfo == 4)
		{
			ObjStableCamera.SetActive(false);
			ObjRaceCamera.SetActive(false);
			ObjWalkCamera.SetActive(false);
			ObjSwimCamera.SetActive(false);
			ObjRanchCamera.SetActive(true);
			ObjClimbUpHill_Prefabs.SetActive(false);
		}
		else
		{
			ObjStableCamera.SetActive(true);
			ObjRaceCamera.SetActive(false);
			ObjRanchCamera.SetActive(false);
			ObjWalkCamera.SetActive(false);
			ObjSwimCamera.SetActive(false);
			ObjClimbUpHill_Prefabs.SetActive(false);
		}
		// Only z of the main model's position changes. The position is copied, edited and assigned
		// back because transform.position returns a Vector3 copy.
		Vector3 position = ObjHorseHPmodel.transform.position;
		position.z = 567;
		ObjHorseHPmodel.transform.position = position;
		if (gSelectHorseInfo == 4)
		{
			InitHorseItem(true);
			// CrossFade with 0 duration on layer 0 jumps straight to the state, and the
			// StableHorse parameter is then set to 0.
			lStableHorseRanchAnimator.CrossFade("HorseItemIdle", 0f, 0);
			lStableHorseRanchAnimator.SetInteger("StableHorse", 0);
		}
		else
		{
			// The body texture goes to the renderer's first material. The hair texture, picked
			// from TexIR_HorseHair by the horse's gHORHair number, goes to material index 1.
			ObjHorseRenderer.GetComponent<Renderer>().material.mainTexture = (Texture)RuntimeServices.Coerce(PubF.gHORTexture[gSelectHorseNo], typeof(Texture));
			ObjHorseRenderer.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", (Texture)PubF.TexIR_HorseHair[RuntimeServices.UnboxInt32(PubF.gHORHair[gSelectHorseNo])]);
			// Animator bookkeeping for slot 1 is zeroed before the idle state is chosen.
			gAnimatorPlay[1] = 0;
			gAnimatorActionNo[1] = 0;
			gAnimatorNextActionNo[1] = 0;
			lStableHorseAnimator[1].SetInteger("StableHorse", 0);
			// gHORAllowTrain below 90 picks StablesIdleA with StableHorse 0, and 90 or more picks
			// StablesLittleTired with StableHorse 11. For example, 89 gives idle and 90 gives
			// tired.
			if (PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo]) < 90)
			{
				lStableHorseAnimator[1].CrossFade("StablesIdleA", 0f, 0);
				lStableHorseAnimator[1].SetInteger("StableHorse", 0);
			}
			else
			{
				lStableHorseAnimator[1].CrossFade("StablesLittleTired", 0f, 0);
				lStableHorseAnimator[1].SetInteger("StableHorse", 11);
			}
			// The next two horses fill renderers 2 and 3 only when their index is inside gHORID;
			// otherwise those renderers keep what they last showed.
			if (gSelectHorseNo + 1 < PubF.gHORID.length)
			{
				ObjHorseRenderer2.GetComponent<Renderer>().material.mainTexture = (Texture)RuntimeServices.Coerce(PubF.gHORTexture[gSelectHorseNo + 1], typeof(Texture));
				ObjHorseRenderer2.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", (Texture)PubF.TexIR_HorseHair[RuntimeServices.UnboxInt32(PubF.gHORHair[gSelectHorseNo + 1])]);
				gAnimatorPlay[2] = 0;
				gAnimatorActionNo[2] = 0;
				gAnimatorNextActionNo[2] = 0;
				lStableHorseAnimator[2].SetInteger("StableHorse", 0);
				if (PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo + 1]) < 90)
				{
					lStableHorseAnimator[2].CrossFade("StablesIdleA", 0f, 0);
					lStableHorseAnimator[2].SetInteger("StableHorse", 0);
				}
				else
				{
					lStableHorseAnimator[2].CrossFade("StablesLittleTired", 0f, 0);
					lStableHorseAnimator[2].SetInteger("StableHorse", 11);
				}
			}
			if (gSelectHorseNo + 2 < PubF.gHORID.length)
			{
				ObjHorseRenderer3.GetComponent<Renderer>().material.mainTexture = (Texture)RuntimeServices.Coerce(PubF.gHORTexture[gSelectHorseNo + 2], typeof(Texture));
				ObjHorseRenderer3.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", (Texture)PubF.TexIR_HorseHair[RuntimeServices.UnboxInt32(PubF.gHORHair[gSelectHorseNo + 2])]);
				gAnimatorPlay[3] = 0;
				gAnimatorActionNo[3] = 0;
				gAnimatorNextActionNo[3] = 0;
				lStableHorseAnimator[3].SetInteger("StableHorse", 0);
				if (PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo + 2]) < 90)
				{
					lStableHorseAnimator[3].CrossFade("StablesIdleA", 0f, 0);
					lStableHorseAnimator[3].SetInteger("StableHorse", 0);
				}
				else
				{
					lStableHorseAnimator[3].CrossFade("StablesLittleTired", 0f, 0);
					lStableHorseAnimator[3].SetInteger("StableHorse", 11);
				}
			}
			// slot maps the index to a label position 1 to 3 within its group of three, with a
			// remainder of 0 mapped to 3. For example, index 4 gives 1, 5 gives 2 and 6 gives 3,
			// so indexes 1–3, 4–6 and so on form groups.
			int slot = gSelectHorseNo % 3;
			if (slot == 0)
			{
				slot = 3;
			}
			// All six labels are blanked first, so positions not filled below stay empty.
			ObjHorseNo[1].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseNo[2].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseNo[3].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseName[1].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseName[2].GetComponent<TextMesh>().text = string.Empty;
			ObjHorseName[3].GetComponent<TextMesh>().text = string.Empty;
			// Labels are filled from the selected slot to the end of its group: slot 1 fills three
			// labels, slot 2 fills two and slot 3 fills one. Each following horse is checked
			// against gHORID.length before it is read.
			if (slot == 1)
			{
				ObjHorseNo[1].GetComponent<TextMesh>().text = PubF.CStr(PubF.gHORNo[gSelectHorseNo]);
				// The font size is taken from the full name through getHorseNameFontSize, while
				// the text shown comes from getDispHorseName.
				ObjHorseName[1].GetComponent<TextMesh>().fontSize = getHorseNameFontSize((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo], typeof(string)));
				ObjHorseName[1].GetComponent<TextMesh>().text = getDispHorseName((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo], typeof(string)));
				if (gSelectHorseNo + 1 < PubF.gHORID.length)
				{
					ObjHorseNo[2].GetComponent<TextMesh>().text = PubF.CStr(PubF.gHORNo[gSelectHorseNo + 1]);
					ObjHorseName[2].GetComponent<TextMesh>().fontSize = getHorseNameFontSize((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo + 1], typeof(string)));
					ObjHorseName[2].GetComponent<TextMesh>().text = getDispHorseName((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo + 1], typeof(string)));
				}
				if (gSelectHorseNo + 2 < PubF.gHORID.length)
				{
					ObjHorseNo[3].GetComponent<TextMesh>().text = PubF.CStr(PubF.gHORNo[gSelectHorseNo + 2]);
					ObjHorseName[3].GetComponent<TextMesh>().fontSize = getHorseNameFontSize((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo + 2], typeof(string)));
					ObjHorseName[3].GetComponent<TextMesh>().text = getDispHorseName((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo + 2], typeof(string)));
				}
			}
			else if (slot == 2)
			{
				ObjHorseNo[2].GetComponent<TextMesh>().text = PubF.CStr(PubF.gHORNo[gSelectHorseNo]);
				ObjHorseName[2].GetComponent<TextMesh>().fontSize = getHorseNameFontSize((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo], typeof(string)));
				ObjHorseName[2].GetComponent<TextMesh>().text = getDispHorseName((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo], typeof(string)));
				if (gSelectHorseNo + 1 < PubF.gHORID.length)
				{
					ObjHorseNo[3].GetComponent<TextMesh>().text = PubF.CStr(PubF.gHORNo[gSelectHorseNo + 1]);
					ObjHorseName[3].GetComponent<TextMesh>().fontSize = getHorseNameFontSize((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo + 1], typeof(string)));
					ObjHorseName[3].GetComponent<TextMesh>().text = getDispHorseName((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo + 1], typeof(string)));
				}
			}
			else if (slot == 3)
			{
				ObjHorseNo[3].GetComponent<TextMesh>().text = PubF.CStr(PubF.gHORNo[gSelectHorseNo]);
				ObjHorseName[3].GetComponent<TextMesh>().fontSize = getHorseNameFontSize((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo], typeof(string)));
				ObjHorseName[3].GetComponent<TextMesh>().text = getDispHorseName((string)RuntimeServices.Coerce(PubF.gHORName[gSelectHorseNo], typeof(string)));
			}
		}
		// The hospital training fields are reset on every monitor change, whichever tab is shown.
		gTrainingNew_Hospital = 0;
		gTrainingNew_Hospital_Result = false;
	}
}
