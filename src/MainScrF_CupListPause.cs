/*
 * Works out which action buttons are enabled for the selected horse and rebuilds that horse's cup
 * list from a delimited record into six parallel lists. It also sets a shared race-and-betting
 * value in the pause handler. Both getButtonOnOff and UpdateCupList read the PubF per-horse arrays
 * at index gSelectHorseNo. UpdateCupList does nothing unless the static gCupList_Update flag is
 * set, and it clears the flag afterwards, so callers set the flag to ask for one rebuild.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class MainScrF : MonoBehaviour
{
	public virtual void  getButtonOnOff (){
		// The shared arrays hold untyped objects, so the period entry is coerced to a string
		// before CheckHorseStatus combines it with the horse's age into a status code.
		object tmptmp = PubF.gHORPeriod [gSelectHorseNo];
		if (!(tmptmp is System.String)) {
			tmptmp = RuntimeServices.Coerce (tmptmp, typeof(System.String));
		}
		int lHorPeriod = PubF.CheckHorseStatus ((System.String)tmptmp, RuntimeServices.UnboxInt32 (PubF.gHORAge [gSelectHorseNo]));
		// All flags are reset first so that an enabled button or tick left over from a previously
		// selected horse cannot carry over.
		this.lEatButtonOn = false;
		this.lTrainButtonOn = false;
		this.lRegisterButtonOn = false;
		this.lHospitalButtonOn = false;
		this.lRegisterButtonTick = false;
		// A nonzero register race count or a status of 3 leaves every button disabled. Otherwise
		// all four buttons start enabled and are narrowed below.
		if (!RuntimeServices.EqualityOperator(((object)PubF.gHORRegisterRaceCount [gSelectHorseNo]), ((object)0)) || lHorPeriod == 3) {
            this.lEatButtonOn = false;
            this.lTrainButtonOn = false;
            this.lRegisterButtonOn = false;
            this.lHospitalButtonOn = false;
        } else {
            this.lEatButtonOn = true;
            this.lTrainButtonOn = true;
            this.lRegisterButtonOn = true;
            this.lHospitalButtonOn = true;
            // Train and eat switch off once their month value reaches gNoofWeek. For example, with
            // gNoofWeek 4 a value of 4 disables the button and 3 keeps it on. Register stays
            // enabled but shows a tick when its month value is above zero.
            if (PubF.ObjVal((object)PubF.gHORTrainMonth[gSelectHorseNo]) >= PubF.gNoofWeek) this.lTrainButtonOn = false;
            if (PubF.ObjVal((object)PubF.gHOREatMonth[gSelectHorseNo]) >= PubF.gNoofWeek) this.lEatButtonOn = false;
            if (PubF.ObjVal((object)PubF.gHORRegisterMonth[gSelectHorseNo]) > 0) this.lRegisterButtonTick = true;
        }
	}
	
	public virtual void  UpdateCupList (){
		if (MainScrF.gCupList_Update == true) {
			((System.Collections.CollectionBase)this.lCupList_Group).Clear ();
			((System.Collections.CollectionBase)this.lCupList_RacCount).Clear ();
			((System.Collections.CollectionBase)this.lCupList_RacNo).Clear ();
			((System.Collections.CollectionBase)this.lCupList_ServerNo).Clear ();
			((System.Collections.CollectionBase)this.ButCupList_StartRace).Clear ();
			((System.Collections.CollectionBase)this.lMDCupList_StartRace).Clear ();
			// Parsing is skipped when the per-horse list has at most one entry or the selected
			// entry is empty. In that case all six lists stay cleared.
			if (((long)PubF.gHORCupList.length > 1 && !RuntimeServices.EqualityOperator((object)PubF.gHORCupList[gSelectHorseNo], (object)string.Empty))) {
				object tmptmp;
				System.Int32 lCount = 0;
				System.Int32 lPos = 0;
				tmptmp = PubF.gHORCupList [gSelectHorseNo];
				if (!(tmptmp is System.String)) {
					tmptmp = RuntimeServices.Coerce (tmptmp, typeof(System.String));
				}
				UnityScript.Lang.Array lCheckData = PubF.getData2((string) tmptmp, PubF.gSep);
				int lCupGroup = 0;
				long lRacCount = 0;
				int lRacNo = 0;
				int lServerNo = 0;
				lPos = 0;
				// The record holds a cup count followed by four numbers per cup: group, race
				// count, race number and server number. For a count of 2, cup 1 reads fields 1–4
				// and cup 2 reads fields 5–8, so lPos ends at 9.
				lCount = (int)PubF.ArrayNum(lCheckData, lPos);
				lPos = lPos + 1;
				if (lCount > 0) {
                    // A zero placeholder goes in at index 0 of every list, so cup i lands at index
                    // i in each list and the lists stay aligned with the 1-based loop.
                    this.lCupList_Group.Push(0);
                    this.lCupList_RacCount.Push(0);
                    this.lCupList_RacNo.Push(0);
                    this.lCupList_ServerNo.Push(0);
                    this.ButCupList_StartRace.Push(new Rect(0, 0, 0, 0));
                    this.lMDCupList_StartRace.Push(false);
                    for (int i = 1; i <= lCount; i++)
                    {
                        lCupGroup = (int)PubF.ArrayNum(lCheckData, lPos);
                        lPos = lPos + 1;
                        lRacCount = (long)PubF.ArrayNum(lCheckData, lPos);
                        lPos = lPos + 1;
                        lRacNo = (int)PubF.ArrayNum(lCheckData, lPos);
                        lPos = lPos + 1;
                        lServerNo = (int)PubF.ArrayNum(lCheckData, lPos);
                        lPos = lPos + 1;
                        this.ButCupList_StartRace.Push(new Rect(0, 0, 0, 0));
                        this.lMDCupList_StartRace.Push(false);
                        this.lCupList_Group.Push(lCupGroup);
                        this.lCupList_RacCount.Push(lRacCount);
                        this.lCupList_RacNo.Push(lRacNo);
                        this.lCupList_ServerNo.Push(lServerNo);
                    }
                }
			}
			// The flag is cleared even when parsing was skipped, so each request triggers exactly
			// one rebuild.
			MainScrF.gCupList_Update = false;
		}
	}

	public virtual void  OnApplicationPause (){
		MainScrF.gCheckRaceandBetting = 3000;
	}

	public virtual void  Main ()
	{
	}
}
