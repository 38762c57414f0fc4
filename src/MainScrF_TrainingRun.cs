/*
 * Drives the stable scene's idle horse animations and the timed training runs.
 * RandomHorseAnimation is called repeatedly and steps a small per-slot state machine in
 * gAnimatorPlay for up to three visible horses. Each slot picks an action, waits for its state to
 * play, then waits for the return to StablesIdleA. TrainingStart must run before TrainingRun: it
 * sets lTrainingProcess, lRanchFinishTime and lRunHorsePos for the chosen gTrainingNew_Train type
 * and switches cameras. TrainingRun then counts those values down and restores the stable camera
 * when the run ends. lTrainingProcess is shared: TrainingStart sets it, and it is cleared when a
 * run ends or when a slot finishes action 9.
 */
using UnityEngine;

public partial class MainScrF : MonoBehaviour {

  /// <summary>
  /// Slots 1 to 3 map to horse indexes gSelectHorseNo to gSelectHorseNo+2. gAnimatorPlay per slot
  /// is 0 when ready to choose, 1 when waiting for the action state, 2 when waiting to get back to
  /// StablesIdleA, and 3 while resting.
  /// </summary>
  virtual public void RandomHorseAnimation() {
     // Nothing is animated unless gHORID.length is above 1.
     if (PubF.gHORID.length > 1) {
         for (int i = 1; i <= 3; i++) {
             // Skips slots past the end of the horse list, so a short list near the end leaves the
             // higher slots untouched.
             if (gSelectHorseNo + (i - 1) < PubF.gHORID.length) {
                 // Speed is chosen first; the queued-action branch below may still lower it to 0.3
                 // for this call.
                 if (gAnimatorPlay[i] == 3)      // for resting
                     lStableHorseAnimator[i].speed = 0.5f;
                 else if (gAnimatorActionNo[i] == 6 || gAnimatorActionNo[i] == 8)    // for eating
                     lStableHorseAnimator[i].speed = 0.5f;
                 else
                     lStableHorseAnimator[i].speed = (float)1.0;

                 // This tiredness and queue handling only runs while no action is active; a slot
                 // in states 1 or 2 always has a nonzero gAnimatorActionNo.
                 if (gAnimatorActionNo[i] == 0) {
                     if (gAnimatorNextActionNo[i] == 0) {
                             // At 90 or more the slot is pinned to state 3 on every call, so the
                             // chooser below never runs for it until the value drops.
                             if (PubF.ObjVal(PubF.gHORAllowTrain[gSelectHorseNo + (i - 1)]) >= 90) {    // tiredness
                               if (!PubF.CheckAnimationisPlay(lStableHorseAnimator[i], "StablesLittleTired"))
                                     lStableHorseAnimator[i].SetInteger("StableHorse", 11);
                               gAnimatorPlay[i] = 3;                   // it must be played until 'StablesIdleA' state is arrived
                             } else if (!PubF.CheckAnimationisPlay(lStableHorseAnimator[i], "StablesIdleA")) {
                                 if (PubF.CheckAnimationisPlay(lStableHorseAnimator[i], "StablesLittleTired"))
                                     lStableHorseAnimator[i].SetInteger("StableHorse", 111);
                             } else {
                                 gAnimatorPlay[i] = 0;
                             }
                     } else {
                         if (!PubF.CheckAnimationisPlay(lStableHorseAnimator[i], "StablesIdleA")) {
                             lStableHorseAnimator[i].speed = (float)0.3;
                             if (PubF.CheckAnimationisPlay(lStableHorseAnimator[i], "StablesLittleTired"))
                                     lStableHorseAnimator[i].SetInteger("StableHorse", 111);
                         } else
                             gAnimatorPlay[i] = 0;
                     }
                 }

                 // Chooser, in priority order: a queued action, then a touch on slot 1, then a
                 // rare random action for slots 2 and 3, otherwise 0.
                 if (gAnimatorPlay[i] == 0) {
                     // Prepare to Change Animation
                     if (gAnimatorNextActionNo[i] > 0) {
                         // The queue holds one entry and is cleared once it is taken.
                         gAnimatorActionNo[i] = gAnimatorNextActionNo[i];
                         gAnimatorNextActionNo[i] = 0;
                     } else if (gAnimatorTounch && i == 1) {
                         gAnimatorTounch = false;
                         // If PubF.Rnd yields values in [0,1) and PubF.Int truncates, a touch
                         // gives action 3, 4 or 5.
                         gAnimatorActionNo[i] = (int)(PubF.Int(PubF.Rnd() * 3) + 3);
                         Debug.Log("Touch Move");
                     } else if (gAnimatorActionNo[i] == 0 && i != 1 && PubF.Int(PubF.Rnd() * 210) == 8) {
                         gAnimatorActionNo[i] = (int)(PubF.Int(PubF.Rnd() * 7) + 2);
                     } else
                         gAnimatorActionNo[i] = 0;
            
                     // An action number n is expected to drive the animator into a state named
                     // StablesIdle followed by n, which state 1 then waits for.
                     if (gAnimatorActionNo[i] > 0) {
                         lStableHorseAnimator[i].SetInteger("StableHorse", gAnimatorActionNo[i]);
                         gAnimatorPlay[i] = 1;
                     }
                 } else if (gAnimatorPlay[i] == 1) {
                     // Once the action state is reached, the parameter is reset to 0 so the
                     // controller returns to idle rather than repeating the action.
                     if (PubF.CheckAnimationisPlay(lStableHorseAnimator[i] , "StablesIdle" + gAnimatorActionNo[i])) {
                         lStableHorseAnimator[i].SetInteger("StableHorse", 0);
                         gAnimatorPlay[i] = 2;
                     }
                 } else if (gAnimatorPlay[i] == 2) {
                     // The slot is freed only when StablesIdleA plays again. Finishing action 9
                     // also ends the training flag.
                     if (PubF.CheckAnimationisPlay(lStableHorseAnimator[i] , "StablesIdleA")) {
                         if (gAnimatorActionNo[i] == 9) 
                            lTrainingProcess = false;
                         gAnimatorPlay[i] = 0;
                         gAnimatorActionNo[i] = 0;
                     }
                 }
             }
         }
     }
  }


   /// <summary>
   /// Prepares a training run of type gTrainingNew_Train for horse lHORNo. Types 1, 2, 3 and 7
   /// place and start the running horses and jockeys. Types 4, 5 and 6 only set a finish time in
   /// the first section. Any type from 1 to 7 then switches cameras and textures the shown horse.
   /// </summary>
   virtual public void TrainingStart( int lHORNo , int lTrnNo ) {
      int i;
      float Rnd;
      // Set before any setup so TrainingRun and RandomHorseAnimation see a run in progress.
      lTrainingProcess = true;

      // Types 1 and 2 differ only in the starting z of lRunHorsePos, -25 or -69.
      if (gTrainingNew_Train == 1) {
          Training_SetCamera();
          
          // The x of 680 matters: TrainingRun ends the run when x passes 1000 and resets it to
          // 680.
          lRunHorsePos = new Vector3(680,0,-25);
          lRanchFinishTime = 10000;

          // SingleDouble 1 sets up rider 0 only; any other value sets up riders 0 and 1.
          if (gTrainingNew_SingleDouble == 1) {
               // Rotation is reset to identity first, so the added 90 degrees about y gives the
               // same facing on every run instead of adding to the last one.
               lRunHorse[0].transform.rotation = Quaternion.identity;
               float fRotateY = lRunHorse[0].transform.eulerAngles.y + 90;
               Vector3 myEulerAngles = lRunHorse[0].transform.eulerAngles;
               myEulerAngles.y = fRotateY;
               lRunHorse[0].transform.eulerAngles = myEulerAngles;


               lRunJockey[0].transform.rotation = Quaternion.identity; 
               fRotateY = lRunJockey[0].transform.eulerAngles.y + 90;
               myEulerAngles = lRunJockey[0].transform.eulerAngles;
               myEulerAngles.y = fRotateY;
               lRunJockey[0].transform.eulerAngles = myEulerAngles;

               // NormalHard picks only the jockey animation; the horse uses RaceHSAddSp03 in both
               // cases.
               if (gTrainingNew_NormalHard == 1) {
                 lRunHorseAnimator[0].CrossFade("RaceHSAddSp03" , 0, 0);
                 lRunJockeyAnimator[0].CrossFade("RidAddSp03" , 0, 0);
               } else {
                 lRunHorseAnimator[0].CrossFade("RaceHSAddSp03" , 0, 0);
                 lRunJockeyAnimator[0].CrossFade("RidAddSp03LFGA" , 0, 0);
               }

               // Horse and jockey get the same random speed so the pair stays in step. The double
               // setup draws from a wider range, times 15 instead of times 5.
               Rnd = (float)1.1 + PubF.Int(PubF.Rnd() * 5) / 100;
               lRunHorseAnimator[0].speed = Rnd;
               lRunJockeyAnimator[0].speed = Rnd;
          } else {
               for (i = 0;i <= 1 ;i++) {
                  lRunHorse[i].transform.rotation = Quaternion.identity;
                  float fRotateY = lRunHorse[i].transform.eulerAngles.y + 90;
                  Vector3 myEulerAngles = lRunHorse[i].transform.eulerAngles;
                  myEulerAngles.y = fRotateY;
                  lRunHorse[i].transform.eulerAngles = myEulerAngles;
    
    
                  lRunJockey[i].transform.rotation = Quaternion.identity; 
                  fRotateY = lRunJockey[i].transform.eulerAngles.y + 90;
                  myEulerAngles = lRunJockey[i].transform.eulerAngles;
                  myEulerAngles.y = fRotateY;
                  lRunJockey[i].transform.eulerAngles = myEulerAngles;
    
                   if (gTrainingNew_NormalHard == 1) {
                     lRunHorseAnimator[i].CrossFade("RaceHSAddSp03" , 0, 0);    // normal
                     lRunJockeyAnimator[i].CrossFade("RidAddSp03" , 0, 0);
                   } else {
                     lRunHorseAnimator[i].CrossFade("RaceHSAddSp03" , 0, 0);    // hard
                     lRunJockeyAnimator[i].CrossFade("RidAddSp03LFGA" , 0, 0);
                   }

                   Rnd = (float)1.1 + PubF.Int(PubF.Rnd() * 15) / 100;
                   lRunHorseAnimator[i].speed = Rnd;
                   lRunJockeyAnimator[i].speed = Rnd;
               }
          }
          
          // y is set to -1000 to place the gate far below the track; these types run without the
          // start gate.
          lRunHorsePos.y = -1000;
          gGateObject.transform.position = lRunHorsePos;
      } else if (gTrainingNew_Train == 2) {
          Training_SetCamera();
          
          lRunHorsePos = new Vector3(680,0,-69);
          lRanchFinishTime = 10000;

          if (gTrainingNew_SingleDouble == 1) {
               lRunHorse[0].transform.rotation = Quaternion.identity;
               float fRotateY = lRunHorse[0].transform.eulerAngles.y + 90;
               Vector3 myEulerAngles = lRunHorse[0].transform.eulerAngles;
               myEulerAngles.y = fRotateY;
               lRunHorse[0].transform.eulerAngles = myEulerAngles;


               lRunJockey[0].transform.rotation = Quaternion.identity; 
               fRotateY = lRunJockey[0].transform.eulerAngles.y + 90;
               myEulerAngles = lRunJockey[0].transform.eulerAngles;
               myEulerAngles.y = fRotateY;
               lRunJockey[0].transform.eulerAngles = myEulerAngles;

               if (gTrainingNew_NormalHard == 1) {
                 lRunHorseAnimator[0].CrossFade("RaceHSAddSp03" , 0, 0);
                 lRunJockeyAnimator[0].CrossFade("RidAddSp03" , 0, 0);
               } else {
                 lRunHorseAnimator[0].CrossFade("RaceHSAddSp03" , 0, 0);
                 lRunJockeyAnimator[0].CrossFade("RidAddSp03LFGA" , 0, 0);
               }
               
               Rnd = (float)1.1 + PubF.Int(PubF.Rnd() * 5) / 100;
               lRunHorseAnimator[0].speed = Rnd;
               lRunJockeyAnimator[0].speed = Rnd;
          } else {
               for (i = 0;i <= 1 ;i++) {
                  lRunHorse[i].transform.rotation = Quaternion.identity;
                  float fRotateY = lRunHorse[i].transform.eulerAngles.y + 90;
                  Vector3 myEulerAngles = lRunHorse[i].transform.eulerAngles;
                  myEulerAngles.y = fRotateY;
                  lRunHorse[i].transform.eulerAngles = myEulerAngles;
    
    
                  lRunJockey[i].transform.rotation = Quaternion.identity; 
                  fRotateY = lRunJockey[i].transform.eulerAngles.y + 90;
                  myEulerAngles = lRunJockey[i].transform.eulerAngles;
                  myEulerAngles.y = fRotateY;
                  lRunJockey[i].transform.eulerAngles = myEulerAngles;
    
                  if (gTrainingNew_NormalHard == 1) {
                     lRunHorseAnimator[i].CrossFade("RaceHSAddSp03" , 0, 0);    // normal
                     lRunJockeyAnimator[i].CrossFade("RidAddSp03" , 0, 0);
                   } else {
                     lRunHorseAnimator[i].CrossFade("RaceHSAddSp03" , 0, 0);    // hard
                     lRunJockeyAnimator[i].CrossFade("RidAddSp03LFGA" , 0, 0);
                   }
    
                   Rnd = (float)1.1 + PubF.Int(PubF.Rnd() * 15) / 100;
                   lRunHorseAnimator[i].speed = Rnd;
                   lRunJockeyAnimator[i].speed = Rnd;
               }
          }
          
          lRunHorsePos.y = -1000;
          gGateObject.transform.position = lRunHorsePos;
      } else if (gTrainingNew_Train == 3) {
          Training_SetCamera();
          
          // Types 3 and 7 always run three horses from the gate, starting at z -22 or -54.
          lRunHorsePos = new Vector3(680,0,-22);
          // lRunHorseDiff is reset only for these types, since TrainingRun only advances it for
          // them.
          lRunHorseDiff = 0;
          lRanchFinishTime = 10000;

          for (i = 0;i <= 2;i++) {
                lRunHorse[i].transform.rotation = Quaternion.identity;
                float fRotateY = lRunHorse[i].transform.eulerAngles.y + 90;
                Vector3 myEulerAngles = lRunHorse[i].transform.eulerAngles;
                myEulerAngles.y = fRotateY;
                lRunHorse[i].transform.eulerAngles = myEulerAngles;


                lRunJockey[i].transform.rotation = Quaternion.identity; 
                fRotateY = lRunJockey[i].transform.eulerAngles.y + 90;
                myEulerAngles = lRunJockey[i].transform.eulerAngles;
                myEulerAngles.y = fRotateY;
                lRunJockey[i].transform.eulerAngles = myEulerAngles;


                lRunHorseAnimator[i].CrossFade("RaceHSAddSp03" , 0, 0);
                lRunJockeyAnimator[i].CrossFade("RidAddSp03" , 0, 0);

                Rnd = (float)1.1 + PubF.Int(PubF.Rnd() * 5) / 100;
                lRunHorseAnimator[i].speed = Rnd;
                lRunJockeyAnimator[i].speed = Rnd;
          }

          // Here the gate stays at track height with the horses. Stop before Play restarts
          // OpenGate from its beginning, even if it was still playing.
          gGateObject.transform.position = lRunHorsePos;
          gGateObject.GetComponent<Animation>().Stop();
          gGateObject.GetComponent<Animation>().Play("OpenGate");
      } else if (gTrainingNew_Train == 4) {
          // Types 4 to 6 leave lRunHorsePos as it was, so the x limit in TrainingRun counts from
          // wherever the last run left it.
          lRanchFinishTime = 9000;
      } else if (gTrainingNew_Train == 5) {
          lRanchFinishTime = 10000;
      } else if (gTrainingNew_Train == 6) {
          lRanchFinishTime = 10000;
      } else if (gTrainingNew_Train == 7) {
          Training_SetCamera();
          
          lRunHorsePos = new Vector3(680,0,- 54);
          lRunHorseDiff = 0;
          lRanchFinishTime = 10000;

          for (i = 0;i <= 2;i++) {
                lRunHorse[i].transform.rotation = Quaternion.identity;
                float fRotateY = lRunHorse[i].transform.eulerAngles.y + 90;
                Vector3 myEulerAngles = lRunHorse[i].transform.eulerAngles;
                myEulerAngles.y = fRotateY;
                lRunHorse[i].transform.eulerAngles = myEulerAngles;


                lRunJockey[i].transform.rotation = Quaternion.identity; 
                fRotateY = lRunJockey[i].transform.eulerAngles.y + 90;
                myEulerAngles = lRunJockey[i].transform.eulerAngles;
                myEulerAngles.y = fRotateY;
                lRunJockey[i].transform.eulerAngles = myEulerAngles;


                lRunHorseAnimator[i].CrossFade("RaceHSAddSp03" , 0, 0);
                lRunJockeyAnimator[i].CrossFade("RidAddSp03" , 0, 0);

                Rnd = (float)1.1 + PubF.Int(PubF.Rnd() * 5) / 100;
                lRunHorseAnimator[i].speed = Rnd;
                lRunJockeyAnimator[i].speed = Rnd;
          }

          gGateObject.transform.position = lRunHorsePos;
          gGateObject.GetComponent<Animation>().Stop();
          gGateObject.GetComponent<Animation>().Play("OpenGate");
      }

      // Change Camera
      if (gTrainingNew_Train >= 1 && gTrainingNew_Train <= 7) {
          // The stable and ranch cameras are turned off for all seven types. The matching camera
          // is turned on by TrainingRun when the run ends.
          ObjStableCamera.SetActive(false);
          ObjRanchCamera.SetActive(false);
          if (gTrainingNew_Train == 4) {
             // Type 4 uses its own hill prefab and animators at a fixed speed of 1.2; no race,
             // walk or swim camera is changed for it.
             ObjClimbUpHill_Prefabs.SetActive(true);
             ObjClimbUpHill_HorseAnimator.CrossFade("RaceHSAddSp03" , 0, 0);
             ObjClimbUpHill_JockeyAnimator.CrossFade("RidAddSp03" , 0, 0);
             ObjClimbUpHill_HorseAnimator.speed = (float)1.2;
             ObjClimbUpHill_JockeyAnimator.speed = (float)1.2;
          } else if (gTrainingNew_Train == 5) {
             ObjRaceCamera.SetActive(false);
             ObjWalkCamera.SetActive(true);
             ObjSwimCamera.SetActive(false);
             // The walk machine is turned off and then on, so it is re-enabled even if it was
             // already active.
             ObjWalkMachine.SetActive(false);
             ObjWalkMachine.SetActive(true);
          } else if (gTrainingNew_Train == 6) {
             ObjRaceCamera.SetActive(false);
             ObjWalkCamera.SetActive(false);
             ObjSwimCamera.SetActive(true);
          } else {
             ObjRaceCamera.SetActive(true);
             ObjWalkCamera.SetActive(false);
             ObjSwimCamera.SetActive(false);
          }
          // Types 4, 5 and 1 to 3 or 7 build a fresh texture from the horse's stored colour,
          // pattern and mark values. Type 6 uses the stored gHORTexture as it is.
          if (gTrainingNew_Train == 4) {
             TexTrainHorse[0] = PubF.Prepare_HorseTexture(1,1,0,2,0,0,true , 0,1,(int)PubF.gHORMarkColor1[lHORNo],(int)PubF.gHORMarkColor2[lHORNo],(int)PubF.gHORPattern[lHORNo],(int)PubF.gHORPatternColor[lHORNo],(int)PubF.gHORLineColor[lHORNo],(int)PubF.gHORHA[lHORNo],(int)PubF.gHORHD[lHORNo],true ,
                 (Texture2D)PubF.gHORTexture[lHORNo] ,(int)PubF.gHORHE[lHORNo],(int)PubF.gHORHF[lHORNo], (int)PubF.gHORHG[lHORNo],(int)PubF.gHORHH[lHORNo],(int)PubF.gHORHI[lHORNo],(int)PubF.gHORHJ[lHORNo],(int)PubF.gHORHK[lHORNo],(int)PubF.gHORHL[lHORNo],(int)PubF.gHORHLColor[lHORNo] , (int)PubF.gHORHC[lHORNo]);
             ObjClimbUpHill_HorseRenderer.GetComponent<Renderer>().material.mainTexture = TexTrainHorse[0];
             // Material slot 1 takes the hair texture chosen by gHORHair for this horse.
             ObjClimbUpHill_HorseRenderer.GetComponent<Renderer>().materials[1].SetTexture("_MainTex" , (Texture)PubF.TexIR_HorseHair[(int)(PubF.gHORHair[lHORNo])]);
          } else if (gTrainingNew_Train == 5) {
             TexTrainHorse[0] = PubF.Prepare_HorseTexture(1,1,0,2,0,0,true , 0,1,(int)PubF.gHORMarkColor1[lHORNo],(int)PubF.gHORMarkColor2[lHORNo],(int)PubF.gHORPattern[lHORNo],(int)PubF.gHORPatternColor[lHORNo],(int)PubF.gHORLineColor[lHORNo],(int)PubF.gHORHA[lHORNo],(int)PubF.gHORHD[lHORNo],true , 
                 (Texture2D)PubF.gHORTexture[lHORNo] ,(int)PubF.gHORHE[lHORNo],(int)PubF.gHORHF[lHORNo], (int)PubF.gHORHG[lHORNo],(int)PubF.gHORHH[lHORNo],(int)PubF.gHORHI[lHORNo],(int)PubF.gHORHJ[lHORNo],(int)PubF.gHORHK[lHORNo],(int)PubF.gHORHL[lHORNo],(int)PubF.gHORHLColor[lHORNo] , (int)PubF.gHORHC[lHORNo]);
             ObjWalkHorseRenderer.GetComponent<Renderer>().material.mainTexture = TexTrainHorse[0];
             ObjWalkHorseRenderer.GetComponent<Renderer>().materials[1].SetTexture("_MainTex" , (Texture)PubF.TexIR_HorseHair[(int)(PubF.gHORHair[lHORNo])]);
          } else if (gTrainingNew_Train == 6) {
             ObjSwimHorseRenderer.GetComponent<Renderer>().material.mainTexture = (Texture)PubF.gHORTexture[lHORNo];
             ObjSwimHorseRenderer.GetComponent<Renderer>().materials[1].SetTexture("_MainTex" , (Texture)PubF.TexIR_HorseHair[(int)(PubF.gHORHair[lHORNo])]);
          } else {
             TexTrainHorse[0] = PubF.Prepare_HorseTexture(1,1,0,2,0,0,true , 0,1,(int)PubF.gHORMarkColor1[lHORNo],(int)PubF.gHORMarkColor2[lHORNo],(int)PubF.gHORPattern[lHORNo],(int)PubF.gHORPatternColor[lHORNo],(int)PubF.gHORLineColor[lHORNo],(int)PubF.gHORHA[lHORNo],(int)PubF.gHORHD[lHORNo],true ,
                 (Texture2D)PubF.gHORTexture[lHORNo] ,(int)PubF.gHORHE[lHORNo],(int)PubF.gHORHF[lHORNo], (int)PubF.gHORHG[lHORNo],(int)PubF.gHORHH[lHORNo],(int)PubF.gHORHI[lHORNo],(int)PubF.gHORHJ[lHORNo],(int)PubF.gHORHK[lHORNo],(int)PubF.gHORHL[lHORNo],(int)PubF.gHORHLColor[lHORNo] , (int)PubF.gHORHC[lHORNo]);
             // Only renderer 0 is given the selected horse's look; the other runners keep their
             // current textures.
             lRunHorseRenderer[0].GetComponent<Renderer>().material.mainTexture = TexTrainHorse[0];
             lRunHorseRenderer[0].GetComponent<Renderer>().materials[1].SetTexture("_MainTex" , (Texture)PubF.TexIR_HorseHair[(int)(PubF.gHORHair[lHORNo])]);
          }
       }
   }



   /// <summary>
   /// Called repeatedly during a run to advance it by PubF.gTimeElapsed. It relies on the values
   /// that TrainingStart set for the same type.
   /// </summary>
   virtual public void TrainingRun( int x , int lTrnNo ) {
      
      if (gTrainingNew_Train >= 1 && gTrainingNew_Train <= 7) {
          // The run can end in two ways: the countdown reaches zero, or x passes 1000.
          lRanchFinishTime -= PubF.gTimeElapsed;
          // x gains 320 for every 15000 of elapsed time, so going from 680 to 1000 takes 15000. A
          // countdown of 10000, or 9000 for type 4, therefore ends the run first when x starts at
          // 680.
          lRunHorsePos.x = lRunHorsePos.x + 320 * PubF.gTimeElapsed / 15000;
          if (lRunHorsePos.x > 1000 || lRanchFinishTime <= 0) {
             // x is put back to 680 so the next run, including types that do not reset it, starts
             // from the usual place.
             lRunHorsePos.x = 680;
             
             // Ending hands control back to the stable: every training camera and the hill prefab
             // are turned off, and only the stable camera is turned on.
             lTrainingProcess = false;
             // Change camera
             ObjStableCamera.SetActive(true);
             ObjRaceCamera.SetActive(false);
             ObjRanchCamera.SetActive(false);
             ObjWalkCamera.SetActive(false);
             ObjSwimCamera.SetActive(false);
             ObjClimbUpHill_Prefabs.SetActive(false);
          }
          
          // Only gate types change lRunHorseDiff, by 3 for every 10000 of elapsed time.
          if (gTrainingNew_Train == 3 || gTrainingNew_Train == 7) 
             lRunHorseDiff += 3 * PubF.gTimeElapsed / 10000;
          
      } else if (gTrainingNew_Train == 8) {
          // Type 8 has no timed run; its first call ends the training at once.
          lTrainingProcess = false;
      }
   }
}
