/*
 * Advances one horse by one step of a race simulation. All race state lives in the shared
 * per-horse arrays of RunV, and RunF and PubF supply the movement, speed, stamina and string
 * helpers. getHorsePosition works in cycles: when a horse's countdown gRacRunRemindCount reaches
 * zero, it picks an action and reworks speed, stamina and sideways intent. It then splits the
 * resulting forward and sideways totals over gRacRunCount calls, and each later call moves the
 * horse by one share. CalHorseRunAvgSpeed is the smoothing step that getHorsePosition calls once
 * per cycle to pull the current speed toward a target.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class MainF : MonoBehaviour {

    /// <summary>
    /// Runs once per call for horse lHorseNo, which indexes every RunV array. The order inside
    /// matters. lisRound is set first because ComputerControl and CalFrontMove both take it. The
    /// cycle block must fill the Flag/Mod pairs before the per-call part reads them.
    /// gRacRunRemindCount is decremented last, so the call after it reaches zero starts a new
    /// cycle. lisRound, lTempAction, lWinAction, lSpAddSpeed, lCDistance and lTempDistance1 are not
    /// declared here, so they keep their values between calls and between horses.
    /// </summary>
    public virtual void getHorsePosition(int lHorseNo) {
        // lFrontMove is this call's forward share; lSideMove is first the sideways total an action
        // asks for, and later this call's sideways share.
        int lFrontMove = 0;
        int lSideMove = 0;
        int lSpeedLimit = 0;
        // lSlowRate is the fraction by which the start-phase blend pulls this cycle's forward
        // distance toward gRacHORMaxSpeed minus 300.
        float lSlowRate = 0;
        // Holds the speed cap as it was before the stamina helpers change it, so any change can be
        // taken off the current speed afterwards.
        int lPrevMaxSpeed = 0;
        // Target speed handed to CalHorseRunAvgSpeed for this cycle.
        float lAvgSpeed = 0;
        // Point before which the start-phase slowdown applies; it depends on running method and
        // gRacHORStarting.
        long lStartDistance = default(long);
        // Walks finishing-order positions from 2 up to gNoofRacingHorse in the winner pacing loop.
        int lIndex = 0;

        // Reset first, so a gRacLand value outside 1 to 9 leaves the horse off the bend for this
        // call.
        lisRound = false;
        
        // For gRacLand 1 the bend test depends on race length. Lengths of 2000 to 2400 check both
        // gRacRoundDistance windows, [1] to [2] and [3] to [4]. Every other length, 1000 included,
        // checks only the [3] to [4] window. All bounds are inclusive.
        if (RunV.gRacLand == 1) {
            if (RunV.gRacDistance != 1000) {
                if ((RunV.gRacDistance >= 2000) && (RunV.gRacDistance <= 2400)) {
                    if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                        (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                        // 2m
                        lisRound = true;
                    else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                        (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                        //2m
                        lisRound = true;
                    else
                        lisRound = false;
                } else {
                    // Lengths other than 1000 that fall outside 2000 to 2400 use only the second
                    // window, the same test as the 1000 branch.
                    if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                        (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                        lisRound = true;
                    else
                        lisRound = false;
                }
            } else {
                if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                    (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                    lisRound = true;
                else
                    lisRound = false;
            }
        } else if (RunV.gRacLand == 2) {
            // gRacLand 2 leaves the test to RunF.CheckisRound; any positive return counts as being
            // on the bend.
            if (RunF.CheckisRound(RunV.gRacRunHor[lHorseNo]) > 0)
                lisRound = true;
            else
                lisRound = false;
        } else if (RunV.gRacLand == 3) {
            // gRacLand 3, 5, 6, 7, 8 and 9 always check both windows, whatever the race length.
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                // 1m
                lisRound = true;
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                //1m
                lisRound = true;
            else
                lisRound = false;
        } else if (RunV.gRacLand == 4) {
            // gRacLand 4 checks both windows only when the length is above 2000 and at most 2500;
            // a length of exactly 2000 falls to the second-window-only branch.
            if ((RunV.gRacDistance > 2000) && (RunV.gRacDistance <= 2500)) {
                if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                    (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                    lisRound = true;
                else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                    (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                    lisRound = true;
                else
                    lisRound = false;
            } else {
                if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                    (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                    lisRound = true;
                else
                    lisRound = false;
            }
        } else if (RunV.gRacLand == 5) {
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                // 1m
                lisRound = true;
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                //1m
                lisRound = true;
            else
                lisRound = false;
        } else if (RunV.gRacLand == 6) {
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                // 1m
                lisRound = true;
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                //1m
                lisRound = true;
            else
                lisRound = false;
        } else if (RunV.gRacLand == 7) {
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                // 1m
                lisRound = true;
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                //1m
                lisRound = true;
            else
                lisRound = false;
        } else if (RunV.gRacLand == 8) {
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                // 1m
                lisRound = true;
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                //1m
                lisRound = true;
            else
                lisRound = false;
        } else if (RunV.gRacLand == 9) {
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[1]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[2]))
                // 1m
                lisRound = true;
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[3]) && 
                (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRoundDistance[4]))
                //1m
                lisRound = true;
            else
                lisRound = false;
        }
        
        
        // A zero countdown marks the start of a cycle, and everything inside runs once per
        // gRacRunCount calls. The countdown is set here and decremented at the end of the method.
        // With gRacRunCount 5, the calls see 5, 4, 3, 2 and 1, and the sixth call starts the next
        // cycle. gRacRunCount must be at least 1 because it becomes the divisor for every Flag/Mod
        // split below.
        if (RunV.gRacRunRemindCount[lHorseNo] == 0) {
            RunV.gRacRunRemindCount[lHorseNo] = RunV.gRacRunCount;
            
            // Sideways totals from the last cycle are discarded, so an unfinished sideways move
            // stops here; only the Next values merged further down can add to the new totals.
            RunV.gRacRunRemindLeft[lHorseNo] = 0;
            RunV.gRacRunRemindRight[lHorseNo] = 0;
            RunV.gRacUserActionLRClick[lHorseNo] = 0;
            
            // The sideways stop counter counts down once per cycle and is floored at 0.
            RunV.gRacUserActionStopLR[lHorseNo] = RunV.gRacUserActionStopLR[lHorseNo] - 1;
            if(RunV.gRacUserActionStopLR[lHorseNo] < 0)
                RunV.gRacUserActionStopLR[lHorseNo] = 0;
            
            // Booms are cleared so that only a sideways action in this cycle can set them.
            RunV.gRacRunLeftBoom[lHorseNo] = 0;
            RunV.gRacRunRightBoom[lHorseNo] = 0;
            
            // Actions are handled only before the finish line, which sits at gRacDistance * 100 in
            // gRacRunHor units. Past it, only the braking, stamina and movement rules after this
            // block apply. ComputerControl, or ComputerControl_HV on gRacLand 2, is called first,
            // so whatever it leaves in gRacUserAction is what the switch below reads.
            if(RunV.gRacRunHor[lHorseNo] < RunV.gRacDistance * 100) {
                //Control
                if (RunV.gRacLand != 2)
                    RunF.ComputerControl(lHorseNo, lisRound, RunV.gRacComputerControl[lHorseNo]);
                else
                    RunF.ComputerControl_HV(lHorseNo, lisRound, RunV.gRacComputerControl[lHorseNo]);

                // Only the last two characters of the action are kept. The switch branches on the
                // first of them, and the combo tests append both to the previous history.
                RunV.gRacUserAction[lHorseNo] = PubF.Right(RunV.gRacUserAction[lHorseNo], 2);
                RunV.gRacRunImageNo[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];
                                
                // Any picture number left from the last cycle is cleared to 0. An action branch
                // may set a new one; when the picture-hold test in that branch fails, it stays 0.
                if (RunV.gRacRunImageNo[lHorseNo] > 0)
                    RunV.gRacRunImageNo[lHorseNo] = 0;
                
                switch(PubF.Left(RunV.gRacUserAction[lHorseNo], 1)) {
                // An empty action stores a single space as history, so the next action cannot form
                // a doubled pattern or match a trailing 5 or 6 through the history.
                case "":
                    RunV.gRacUserActionPrev[lHorseNo] = " ";
                    break;
                // Action 1 pushes forward, and the combo is the history plus the action. History
                // "11" with action "1" gives "111", whose last two characters are "11", so a
                // sustained push stays on the strong branch. From empty history, only an action
                // that is itself "11" reaches that branch.
                case "1":
                    //ノーマル
                    lTempAction = (string)RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo], RunV.gRacUserAction[lHorseNo]);
                    
                    // The acceleration cap sits 80 under the current top speed past
                    // gRacRunDistance[4] and 50 under it before. Exactly at that mark, the cap is
                    // 50 under while the strong branch below already applies.
                    if (RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[4])
                        lSpeedLimit = RunV.gRacRunCurMaxSpeed[lHorseNo] - 80;
                    else
                        lSpeedLimit = RunV.gRacRunCurMaxSpeed[lHorseNo] - 50;
                    
                    // From gRacRunDistance[4] on, every action 1 counts as the strong push and
                    // marks the history "11".
                    if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) {
                        RunV.gRacRunImageNo[lHorseNo] = 3;
                        // The gain is 19 plus PubF.Int of PubF.Rnd times 4, capped at lSpeedLimit,
                        // and each strong push costs 5 top power.
                        RunF.AddSpeed(lHorseNo, 19 + PubF.Int(PubF.Rnd() * 4), lSpeedLimit);
                        RunF.ReduceTopPower(lHorseNo, 5);
                        RunV.gRacUserActionPrev[lHorseNo] = "11";
                    } else {
                        if (PubF.Right(lTempAction, 2) == "11") {
                            RunV.gRacRunImageNo[lHorseNo] = 3;
                            RunF.AddSpeed(lHorseNo, 19 + PubF.Int(PubF.Rnd() * 4), lSpeedLimit);
                            RunF.ReduceTopPower(lHorseNo, 5);
                            RunV.gRacUserActionPrev[lHorseNo] = "11";
                        } else {
                            // A single push shows picture 2. Before gRacFirstDistance[1] it still
                            // gets the large gain. Otherwise it gets 4 plus PubF.Int of PubF.Rnd
                            // times 3, for 1 top power. The history is cleared, so only a "11"
                            // action starts a sustained push.
                            RunV.gRacRunImageNo[lHorseNo] = 2;
                            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacFirstDistance[1]) {
                                RunF.AddSpeed(lHorseNo, 19 + PubF.Int(PubF.Rnd() * 4), lSpeedLimit);
                                RunF.ReduceTopPower(lHorseNo, 5);
                            } else {
                                RunF.AddSpeed(lHorseNo, 4 + PubF.Int(PubF.Rnd() * 3), lSpeedLimit);
                                RunF.ReduceTopPower(lHorseNo, 1);
                            }
                            RunV.gRacUserActionPrev[lHorseNo] = "";
                        }
                    }
                    break;
                // Action 2 adds to the left total gRacRunRemindLeft; "22" is its strong form.
                case "2":
                    lTempAction = (string)RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo], RunV.gRacUserAction[lHorseNo]);
                    
                    if (PubF.Right(lTempAction, 2) == "22") {
                        //Update Image
                        if ((RunV.gRacUserLeftImageCount[lHorseNo] == 0) || 
                            ((RunV.gRacUserImagePrev[lHorseNo] != 6) && (RunV.gRacUserImagePrev[lHorseNo] != 5))) {
                            // Picture 6 is shown and held for 5 cycles, unless a left picture (5
                            // or 6) is still being held, in which case this cycle's picture stays
                            // 0.
                            RunV.gRacRunImageNo[lHorseNo] = 6;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 5;
                            RunV.gRacUserImagePrev[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];
                        }
                        
                        // From gRacRoundDistance[4] on, the strong move is 100; outside the
                        // control window it is 80. Inside the gRacControlLFStart to
                        // gRacControlLFEnd window, it is 30 plus the floor of half of (100 −
                        // gRacHORTurnRound), plus 60, 50 or 40 by how close speed is to the cap,
                        // for 2 top power. Example: turn rating 71 and speed within 50 of the cap
                        // give 30 + 14 + 60 = 104.
                        if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[4])
                            lSideMove = 100;
                        else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && 
                            (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                            //最後の直線を除く
                            lSideMove = 30;
                            lSideMove = (int)(lSideMove + Mathf.Floor((100 - RunV.gRacHORTurnRound[lHorseNo]) / 2f));
                            if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo] - 50)
                                lSideMove += 60;
                            else if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo] - 100)
                                lSideMove += 50;
                            else
                                lSideMove += 40;

                            RunF.ReduceTopPower(lHorseNo, 2);
                        } else
                            lSideMove = 80;

                        RunV.gRacUserActionPrev[lHorseNo] = "";
                        
                    } else {
                        if ((RunV.gRacUserLeftImageCount[lHorseNo] == 0) || 
                            ((RunV.gRacUserImagePrev[lHorseNo] != 5) && (RunV.gRacUserImagePrev[lHorseNo] != 6))) {
                            // A single left action shows picture 5, held for 3 cycles under the
                            // same hold rule.
                            RunV.gRacRunImageNo[lHorseNo] = 5;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 3;
                            RunV.gRacUserImagePrev[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];
                        }
                        
                        // The single move is 80 from gRacRoundDistance[4] on and 40 outside the
                        // control window. Inside the window it is 60 plus the floor of half of
                        // (100 − gRacHORTurnRound), for 1 top power; turn rating 80 gives 70.
                        if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[4])
                            lSideMove = 80;
                        else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && 
                            (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                            //最後の直線を除く
                            lSideMove = 60;
                            lSideMove = (int)(lSideMove + Mathf.Floor((100 - RunV.gRacHORTurnRound[lHorseNo]) / 2f));
                            RunF.ReduceTopPower(lHorseNo, 1);
                        } else
                            lSideMove = 40;

                        RunV.gRacUserActionPrev[lHorseNo] = "";
                    }
                    
                    // The move is added to the cycle's left total, which is paid out per call in
                    // the sideways step near the end of the method.
                    RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] + lSideMove;
                    // The boom is lSideMove minus what RunF.CheckLeftHorse returns, bucketed to 0,
                    // 2, 4, 6 or 8. The ranges share endpoints and the first match wins, so 20
                    // gives 2, 40 gives 4 and 60 gives 6; anything under 10, negatives included,
                    // gives 0. Example: a move of 80 with 35 returned leaves 45, which gives 6.
                    RunV.gRacRunLeftBoom[lHorseNo] = lSideMove - RunF.CheckLeftHorse(lHorseNo, lSideMove);
                    
                    if ((RunV.gRacRunLeftBoom[lHorseNo] >= 10) && (RunV.gRacRunLeftBoom[lHorseNo] <= 20))
                        RunV.gRacRunLeftBoom[lHorseNo] = 2;
                    else if ((RunV.gRacRunLeftBoom[lHorseNo] >= 20) && (RunV.gRacRunLeftBoom[lHorseNo] <= 40))
                        RunV.gRacRunLeftBoom[lHorseNo] = 4;
                    else if ((RunV.gRacRunLeftBoom[lHorseNo] >= 40) && (RunV.gRacRunLeftBoom[lHorseNo] <= 60))
                        RunV.gRacRunLeftBoom[lHorseNo] = 6;
                    else if (RunV.gRacRunLeftBoom[lHorseNo] >= 60)
                        RunV.gRacRunLeftBoom[lHorseNo] = 8;
                    else
                        RunV.gRacRunLeftBoom[lHorseNo] = 0;
                    break;
                // Action 3 mirrors action 2 to the right, with pictures 8 and 7. Inside the
                // control window, though, its moves are fixed at 40 and 20, with no turn-rating
                // term and no speed bonus.
                case "3":
                    //Right
                    lTempAction = (string)RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo], RunV.gRacUserAction[lHorseNo]);
                    
                    if (PubF.Right(lTempAction, 2) == "33") {
                        //Update Image
                        if ((RunV.gRacUserLeftImageCount[lHorseNo] == 0) || 
                            ((RunV.gRacUserImagePrev[lHorseNo] != 8) && (RunV.gRacUserImagePrev[lHorseNo] != 7))) {
                            RunV.gRacRunImageNo[lHorseNo] = 8;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 5;
                            RunV.gRacUserImagePrev[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];
                        }

                        if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[4])
                            lSideMove = 100;
                        else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && 
                            (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                            //最後の直線を除く
                            lSideMove = 40;
                            RunF.ReduceTopPower(lHorseNo, 2);
                        } else
                            lSideMove = 80;

                        RunV.gRacUserActionPrev[lHorseNo] = "";
                        
                    } else {
                        if ((RunV.gRacUserLeftImageCount[lHorseNo] == 0) || 
                            ((RunV.gRacUserImagePrev[lHorseNo] != 7) && (RunV.gRacUserImagePrev[lHorseNo] != 8))) {
                            RunV.gRacRunImageNo[lHorseNo] = 7;
                            RunV.gRacUserLeftImageCount[lHorseNo] = 3;
                            RunV.gRacUserImagePrev[lHorseNo] = RunV.gRacRunImageNo[lHorseNo];
                        }
                        
                        if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRoundDistance[4])
                            lSideMove = 80;
                        else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && 
                            (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd)) {
                            //最後の直線を除く
                            lSideMove = 20;
                            RunF.ReduceTopPower(lHorseNo, 1);
                        } else
                            lSideMove = 40;
                        
                        RunV.gRacUserActionPrev[lHorseNo] = "";
                    }
                    
                    // Right moves build gRacRunRemindRight and gRacRunRightBoom, with the same
                    // bucketing as the left side.
                    RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + lSideMove;
                    RunV.gRacRunRightBoom[lHorseNo] = lSideMove - RunF.CheckRightHorse(lHorseNo, lSideMove);
                    
                    if ((RunV.gRacRunRightBoom[lHorseNo] >= 10) && (RunV.gRacRunRightBoom[lHorseNo] <= 20))
                        RunV.gRacRunRightBoom[lHorseNo] = 2;
                    else if ((RunV.gRacRunRightBoom[lHorseNo] >= 20) && (RunV.gRacRunRightBoom[lHorseNo] <= 40))
                        RunV.gRacRunRightBoom[lHorseNo] = 4;
                    else if ((RunV.gRacRunRightBoom[lHorseNo] >= 40) && (RunV.gRacRunRightBoom[lHorseNo] <= 60))
                        RunV.gRacRunRightBoom[lHorseNo] = 6;
                    else if (RunV.gRacRunRightBoom[lHorseNo] >= 60)
                        RunV.gRacRunRightBoom[lHorseNo] = 8;
                    else
                        RunV.gRacRunRightBoom[lHorseNo] = 0;
                    break;
                // Action 4 slows the horse, unless the finish-pose test below takes it first.
                case "4":
                    //Stop
                    lWinAction = false;
                    lTempAction = (string)RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo], RunV.gRacUserAction[lHorseNo]);
                    
                    // From gRacLastDistance[1] on, a stop can become a finish pose. This happens
                    // when RunF.SortHorseHOR returns 1 for this horse and its history is "55",
                    // "66" or "11", giving picture 20, 21, or 22/19. No slowing happens and the
                    // history is left unchanged. Picture 22 is chosen only between 9000 and 10000
                    // past gRacLastDistance[1].
                    if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacLastDistance[1])
                        if (RunF.SortHorseHOR(lHorseNo) == 1) {
                            if (RunV.gRacUserActionPrev[lHorseNo] == "55") {
                                RunV.gRacRunImageNo[lHorseNo] = 20;
                                lWinAction = true;
                            } else if (RunV.gRacUserActionPrev[lHorseNo] == "66") {
                                RunV.gRacRunImageNo[lHorseNo] = 21;
                                lWinAction = true;
                            } else if (RunV.gRacUserActionPrev[lHorseNo] == "11") {
                                if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacLastDistance[1] + 9000) &&
                                    (RunV.gRacRunHor[lHorseNo] <= RunV.gRacLastDistance[1] + 10000))
                                    RunV.gRacRunImageNo[lHorseNo] = 22;
                                else
                                    RunV.gRacRunImageNo[lHorseNo] = 19;
                                lWinAction = true;
                            }
                        }
                    
                    if (!lWinAction)
                        if (PubF.Right(lTempAction, 2) == "44") {
                            if ((RunV.gRacUserLeftImageCount[lHorseNo] == 0) || 
                                (RunV.gRacUserImagePrev[lHorseNo] != 4)) {
                                RunV.gRacRunImageNo[lHorseNo] = 4;
                                RunV.gRacUserLeftImageCount[lHorseNo] = 3;
                                RunV.gRacUserImagePrev[lHorseNo] = 4;
                            }
                            
                            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && 
                                (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4])) {
                                RunF.ReduceSpeed(lHorseNo, 4, 0);
                            } else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3])
                                RunF.ReduceSpeed(lHorseNo, 8 + PubF.Int(PubF.Rnd() * 3), 0);
                            else if ((RunV.gRacLand == 2) && 
                                (RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[3]) && 
                                (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart))
                                RunF.ReduceSpeed(lHorseNo, 8, 0);
                            RunF.ReduceTopPower(lHorseNo, 10);
                            RunV.gRacUserActionPrev[lHorseNo] = "";
                        } else {
                            // A single stop on gRacLand 2 slows by 8 anywhere before
                            // gRacControlLFStart except exactly at gRacRunDistance[3], because
                            // both tests are strict. Otherwise it slows by 2 in the control window
                            // or by 4 before gRacRunDistance[3]. It always costs 1 top power.
                            if ((RunV.gRacLand == 2) && (RunV.gRacRunHor[lHorseNo] > RunV.gRacRunDistance[3]) && 
                                (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart))
                                RunF.ReduceSpeed(lHorseNo, 8, 0);
                            else if ((RunV.gRacLand == 2) && (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3]))
                                RunF.ReduceSpeed(lHorseNo, 8, 0);
                            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacControlLFStart) && 
                                (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]))
                                RunF.ReduceSpeed(lHorseNo, 2, 0);
                            else if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[3])
                                RunF.ReduceSpeed(lHorseNo, 4, 0);
                            RunF.ReduceTopPower(lHorseNo, 1);
                            RunV.gRacUserActionPrev[lHorseNo] = "";
                        }
                    break;
                // Action 5 is a left click. A doubled click shows picture 10 and passes the full
                // gRacUserActionClickFlag to RunF.HorseClick; a lone click shows 9 and passes a
                // third of it. Alternating with 6 costs extra top power, 5 or 3. History becomes
                // "55" or "5", so repeated 5s stay on the doubled branch.
                case "5":
                    //Click L
                    lTempAction = (string)RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo], RunV.gRacUserAction[lHorseNo]);
                    
                    // History "6" with action "5" gives "65". That is not "55", but the trailing 6
                    // still takes the doubled branch, with 1 instead of 2 as the last HorseClick
                    // argument.
                    if ((PubF.Right(lTempAction, 2) == "55") || 
                        (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "6")) {
                        RunV.gRacRunImageNo[lHorseNo] = 10;
                        if (PubF.Right(lTempAction, 2) == "55")
                            RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo], 2, 2);
                        else
                            RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo], 2, 1);
                        RunF.ReduceTopPower(lHorseNo, 10);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "6")
                            RunF.ReduceTopPower(lHorseNo, 5);
                        RunV.gRacUserActionPrev[lHorseNo] = "55";
                    } else {
                        RunV.gRacRunImageNo[lHorseNo] = 9;
                        RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo] / 3f, 2, 1);
                        RunF.ReduceTopPower(lHorseNo, 7);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "6")
                            RunF.ReduceTopPower(lHorseNo, 3);
                        RunV.gRacUserActionPrev[lHorseNo] = "5";
                    }
                    break;
                // Action 6 mirrors action 5, with pictures 12 and 11 and 1 instead of 2 as the
                // third HorseClick argument; a trailing 5 in the history triggers its doubled
                // branch.
                case "6":
                    //Click R
                    lTempAction = (string)RuntimeServices.op_Addition(RunV.gRacUserActionPrev[lHorseNo], RunV.gRacUserAction[lHorseNo]);
                    
                    if ((PubF.Right(lTempAction, 2) == "66") || 
                        (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "5")) {
                        RunV.gRacRunImageNo[lHorseNo] = 12;
                        if (PubF.Right(lTempAction, 2) == "66")
                            RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo], 1, 2);
                        else
                            RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo], 1, 1);
                        RunF.ReduceTopPower(lHorseNo, 10);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "5")
                            RunF.ReduceTopPower(lHorseNo, 5);
                        RunV.gRacUserActionPrev[lHorseNo] = "66";
                    } else {
                        RunV.gRacRunImageNo[lHorseNo] = 11;
                        RunF.HorseClick(lHorseNo, RunV.gRacUserActionClickFlag[lHorseNo] / 3f, 1, 1);
                        RunF.ReduceTopPower(lHorseNo, 7);
                        if (PubF.Right(RunV.gRacUserActionPrev[lHorseNo], 1) == "5")
                            RunF.ReduceTopPower(lHorseNo, 3);
                        RunV.gRacUserActionPrev[lHorseNo] = "6";
                    }
                    break;
                }
                
                // gRacUserActionClick keeps the last three characters of the histories written
                // each cycle. Example: "5" then "55" gives "555"; appending "" keeps "555", and
                // appending "6" gives "556".
                RunV.gRacUserActionClick[lHorseNo] = (string)RuntimeServices.op_Addition(
                    RunV.gRacUserActionClick[lHorseNo],
                    RunV.gRacUserActionPrev[lHorseNo]);
                RunV.gRacUserActionClick[lHorseNo] = PubF.Right(RunV.gRacUserActionClick[lHorseNo], 3);
                
                // With no action this cycle, a horse gets a small push when it is more than 2000
                // in, before gRacRunDistance[4], and at least 520 from the horse in front as
                // measured by RunF.CheckFrontHorseDistance.
                if (PubF.Left(RunV.gRacUserAction[lHorseNo], 1) == "") {
                    if ((RunV.gRacRunHor[lHorseNo] > 2000) && 
                        (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4])) {
                        lSpAddSpeed = 0;
                        if (RunF.CheckFrontHorseDistance(lHorseNo) >= 520) {
                            // Running methods 1 to 4 all get 0.1 plus (1 − gRacHORControl/100), so
                            // lower control means a larger push: control 80 gives 0.3. Any other
                            // method stays at the 0 set above.
                            switch(RunV.gRacHORRunningMethod[lHorseNo]) {
                            case 1:
                                lSpAddSpeed = 0.1f + (1 - RunV.gRacHORControl[lHorseNo] / 100f);
                                break;
                            case 2:
                                lSpAddSpeed = 0.1f + (1 - RunV.gRacHORControl[lHorseNo] / 100f);
                                break;
                            case 3:
                                lSpAddSpeed = 0.1f + (1 - RunV.gRacHORControl[lHorseNo] / 100f);
                                break;
                            case 4:
                                lSpAddSpeed = 0.1f + (1 - RunV.gRacHORControl[lHorseNo] / 100f);
                                break;
                            }
                            
                            // A further 0.1 is added between gRacLastDistance[8] and
                            // gRacControlLFStart.
                            if ((RunV.gRacRunHor[lHorseNo] > RunV.gRacLastDistance[8]) && 
                                (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart))
                                lSpAddSpeed += 0.1f;
                            
                            // Before the control window, a horse with another within 10 on either
                            // side gets 0.2 more when gRacRunVer is above 164, or 0.4 otherwise. A
                            // return under 10 from RunF.CheckRightHorse or CheckLeftHorse marks
                            // the neighbour; the left check is made only if the right one is not
                            // under 10.
                            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacControlLFStart) {
                                if ((RunF.CheckRightHorse(lHorseNo, 10) < 10) || 
                                    (RunF.CheckLeftHorse(lHorseNo, 10) < 10)) {
                                    if ((RunV.gRacRunVer[lHorseNo] > 164))
                                        lSpAddSpeed += 0.2f;
                                    else
                                        lSpAddSpeed += 0.4f;
                                }
                            }
                            
                            // The push is capped 80 under the current top speed.
                            if (lSpAddSpeed > 0)
                                RunF.AddSpeed(lHorseNo, lSpAddSpeed, RunV.gRacRunCurMaxSpeed[lHorseNo] - 80);
                        }
                    }
                }

                // Every action other than 1, 5 and 6, no action included, is followed by automatic
                // braking. Before gRacRunDistance[4], speed above gRacHORMaxSpeed − 80 loses 5;
                // the first test uses the horse's base top speed. After it, speed above
                // gRacRunCurMaxSpeed − 150 loses 20; the second test uses the current cap.
                switch (PubF.Left(RunV.gRacUserAction[lHorseNo], 1)) {
                case "1":
                    break;
                case "5":
                    break; 
                case "6":
                    break;
                default:
                    //程序自动
                    if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4]) {
                        if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo] - 80)
                            RunF.ReduceSpeed(lHorseNo, 5, 0);
                    } else {
                        if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo] - 150)
                            RunF.ReduceSpeed(lHorseNo, 20, 0);
                    }
                    break;
                }
                
                // The action is consumed, so the next cycle reads only what the control routine
                // writes then.
                RunV.gRacUserAction[lHorseNo] = "";
            }

            // These run on every cycle, past the finish too. From 5000 beyond the finish the horse
            // loses 50 speed per cycle, and from 10000 beyond it gRacRunWind is set to 1.
            if (RunV.gRacRunHor[lHorseNo] >= (RunV.gRacDistance * 100) + 5000)
                RunF.ReduceSpeed(lHorseNo, 50, 0);

            if (RunV.gRacRunHor[lHorseNo] >= (RunV.gRacDistance * 100) + 10000)
                RunV.gRacRunWind[lHorseNo] = 1;
            
            RunF.BallOut(lHorseNo);
            
            // Top power is refilled from speed only before gRacRunDistance[4].
            lPrevMaxSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo];
            //残体力再獲得
            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacRunDistance[4])
                RunF.ChangeTopPowerDependonSpeed(lHorseNo);

            // The cap is recomputed from top power on every cycle; if either power value is then
            // at or below 0, the horse also loses 50 speed.
            RunF.ChangeMaxSpeedDependonTopPower(lHorseNo);

            //残体力<=0,スピード減
            if ((RunV.gRacRunCurPower[lHorseNo] <= 0) || 
                (RunV.gRacRunCurTopPower[lHorseNo] <= 0))
                RunF.ReduceSpeed(lHorseNo, 50, 0);

            // The smoothing target is the current speed, limited to 30 under the cap; from
            // gRacLastDistance[4] on, it is the cap minus 30 even for a slower horse. Example: cap
            // 1200 and speed 1000 give a target of 1000, so nothing changes, before that mark.
            // After it, the target is 1170 and the speed becomes 1085.
            if (RunV.gRacRunHor[lHorseNo] < RunV.gRacLastDistance[4]) {
                if (RunV.gRacRunCurSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo] - 30)
                    lAvgSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo] - 30;
                else
                    lAvgSpeed = RunV.gRacRunCurSpeed[lHorseNo];
            } else
                lAvgSpeed = RunV.gRacRunCurMaxSpeed[lHorseNo] - 30;

            CalHorseRunAvgSpeed(lHorseNo, lAvgSpeed);

            // The cap is held within 500 under gRacHORMaxSpeed. With 1500, a cap of 1600 becomes
            // 1500 and a cap of 900 becomes 1000.
            if (RunV.gRacRunCurMaxSpeed[lHorseNo] > RunV.gRacHORMaxSpeed[lHorseNo])
                RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
            else
                if (RunV.gRacRunCurMaxSpeed[lHorseNo] <= RunV.gRacHORMaxSpeed[lHorseNo] - 500)
                RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] - 500;
            
            // Any change of the cap this cycle, whether from the stamina helpers or the clamp, is
            // passed to RunF.ReduceSpeed; the difference is negative when the cap went up.
            if (lPrevMaxSpeed != RunV.gRacRunCurMaxSpeed[lHorseNo])
                RunF.ReduceSpeed(lHorseNo, lPrevMaxSpeed - RunV.gRacRunCurMaxSpeed[lHorseNo], 0);
            
            // The cycle's forward distance starts as the speed limited to the cap;
            // RunF.ReduceSpeedRound then returns the value kept as the total.
            RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo];
            if (RunV.gRacRunRemindSpeed[lHorseNo] > RunV.gRacRunCurMaxSpeed[lHorseNo])
                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunCurMaxSpeed[lHorseNo];
            RunV.gRacRunRemindSpeed[lHorseNo] = RunF.ReduceSpeedRound(lHorseNo, RunV.gRacRunRemindSpeed[lHorseNo]);
            
            //外枠故障
            if ((RunV.gRacLand == 1) && (RunV.gRacDistance == 1000)) {
            } else if ((RunV.gRacRunHor[lHorseNo] >= 2000) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacFirstDistance[2])) {
                // Between 2000 and gRacFirstDistance[2], each cycle tops up the right total. It
                // adds 50 when under 50 for races of 1200, 60 when under 60 for 1650 and 2000, and
                // 10 when under 10 otherwise. gRacLand 1 races of 1000 are exempt.
                if (RunV.gRacDistance == 1200) {
                    if (RunV.gRacRunRemindRight[lHorseNo] < 50)
                        RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 50;
                } else if ((RunV.gRacDistance == 1650) || (RunV.gRacDistance == 2000)) {
                    if (RunV.gRacRunRemindRight[lHorseNo] < 60)
                        RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 60;
                } else if (RunV.gRacRunRemindRight[lHorseNo] < 10)
                    RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] + 10;
            }

            // Power use is computed from the cycle's forward distance before the forward bonus and
            // the start slowdown below change it.
            RunF.ReduceCurPower(lHorseNo, RunV.gRacRunRemindSpeed[lHorseNo]);
            // The picture-hold counter counts cycles, not calls.
            if (RunV.gRacUserLeftImageCount[lHorseNo] > 0)
                RunV.gRacUserLeftImageCount[lHorseNo] = RunV.gRacUserLeftImageCount[lHorseNo] - 1;
            
            // The cycle totals are handed to RunF.CalRightMove and CalLeftMove before the Next
            // values are merged below.
            RunF.CalRightMove(lHorseNo, RunV.gRacRunRemindRight[lHorseNo], false, false);
            RunF.CalLeftMove(lHorseNo, RunV.gRacRunRemindLeft[lHorseNo], false, false);
            
            // From gRacRunDistance[4] on, when both sides have a pending Next move, the right one
            // is dropped.
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) && 
                (RunV.gRacRunRemindLeftNext[lHorseNo] > 0) && 
                (RunV.gRacRunRemindRightNext[lHorseNo] > 0))
                RunV.gRacRunRemindRightNext[lHorseNo] = 0;
            
            // A pending forward bonus is added once to the cycle's distance, up to and including
            // gRacRunDistance[4], and then cleared; past that mark it stays pending but unused.
            if ((RunV.gRacRunRemindFrontNext[lHorseNo] > 0) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[4])) {
                RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] + RunV.gRacRunRemindFrontNext[lHorseNo];
                RunV.gRacRunRemindFrontNext[lHorseNo] = 0;
            }
            
            // Up to gRacRunDistance[1], a horse still before its lStartDistance has its distance
            // blended toward gRacHORMaxSpeed − 300. The blend uses lSlowRate, the share of
            // lStartDistance still to run.
            if (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1]) {
                switch (RunV.gRacHORRunningMethod[lHorseNo]) {
                case 1:
                    // Method 1 ends the slowdown at 1000 plus 5000 reduced by the gRacHORStarting
                    // percentage; rating 60 gives 1000 + (5000 − 3000) = 3000. Methods 2, 3 and 4
                    // use gRacFirstDistance[1] − 3000, + 3000 and + 8000 as the base instead.
                    // Other methods are not slowed.
                    lStartDistance = (long)(1000 + (5000 - ((RunV.gRacHORStarting[lHorseNo] / 100f) * 5000)));
                    if (RunV.gRacRunHor[lHorseNo] < lStartDistance) {
                        lSlowRate = (lStartDistance - RunV.gRacRunHor[lHorseNo]) / lStartDistance;
                        RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lSlowRate;
                    }
                    break;
                case 2:
                    lStartDistance = (long)(RunV.gRacFirstDistance[1] - 3000 + (5000 - ((RunV.gRacHORStarting[lHorseNo] / 100f) * 5000)));
                    if (RunV.gRacRunHor[lHorseNo] < lStartDistance) {
                        lSlowRate = (lStartDistance - RunV.gRacRunHor[lHorseNo]) / lStartDistance;
                        RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lSlowRate;
                    }
                    break;
                case 3:
                    lStartDistance = (long)(RunV.gRacFirstDistance[1] + 3000 + (5000 - ((RunV.gRacHORStarting[lHorseNo] / 100f) * 5000)));
                    if (RunV.gRacRunHor[lHorseNo] < lStartDistance) {
                        lSlowRate = (lStartDistance - RunV.gRacRunHor[lHorseNo]) / lStartDistance;
                        RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lSlowRate;
                    }
                    break;
                case 4:
                    lStartDistance = (long)(RunV.gRacFirstDistance[1] + 8000 + (5000 - ((RunV.gRacHORStarting[lHorseNo] / 100f) * 5000)));
                    if (RunV.gRacRunHor[lHorseNo] < lStartDistance) {
                        lSlowRate = (lStartDistance - RunV.gRacRunHor[lHorseNo]) / lStartDistance;
                        RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacRunRemindSpeed[lHorseNo] - (RunV.gRacHORMaxSpeed[lHorseNo] - 300)) * lSlowRate;
                    }
                    break;
                }
            }
            
            // The forward total is split over the cycle. Flag is the per-call share, and Mod is
            // the remainder handed out one unit per call. Example: 23 over a count of 5 gives Flag
            // 4 and Mod 3, so the calls move 5, 5, 5, 4, 4. A total of 0 or less gives no forward
            // share.
            if (RunV.gRacRunRemindSpeed[lHorseNo] > 0) {
                RunV.gRacRunRemindSpeedFlag[lHorseNo] = (int)Mathf.Floor((float)RunV.gRacRunRemindSpeed[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
                RunV.gRacRunRemindSpeedMod[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
            } else {
                RunV.gRacRunRemindSpeedFlag[lHorseNo] = 0;
                RunV.gRacRunRemindSpeedMod[lHorseNo] = 0;
            }
            
            // A Next value replaces the cycle's left or right total only when it is larger, and it
            // is consumed either way.
            if (RunV.gRacRunRemindLeftNext[lHorseNo] > RunV.gRacRunRemindLeft[lHorseNo])
                RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeftNext[lHorseNo];
            RunV.gRacRunRemindLeftNext[lHorseNo] = 0;
            if (RunV.gRacRunRemindRightNext[lHorseNo] > RunV.gRacRunRemindRight[lHorseNo])
                RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRightNext[lHorseNo];
            RunV.gRacRunRemindRightNext[lHorseNo] = 0;

            // Opposite totals cancel: left 70 and right 30 leave left 40 and right 0. Equal totals
            // are both kept, and the per-call step below then moves only left because that branch
            // is tested first.
            if ((RunV.gRacRunRemindLeft[lHorseNo] > 0) && (RunV.gRacRunRemindRight[lHorseNo] > 0)) {
                if (RunV.gRacRunRemindLeft[lHorseNo] > RunV.gRacRunRemindRight[lHorseNo]) {
                    RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] - RunV.gRacRunRemindRight[lHorseNo];
                    RunV.gRacRunRemindRight[lHorseNo] = 0;
                } else
                    if (RunV.gRacRunRemindRight[lHorseNo] > RunV.gRacRunRemindLeft[lHorseNo]) {
                    RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] - RunV.gRacRunRemindLeft[lHorseNo];
                    RunV.gRacRunRemindLeft[lHorseNo] = 0;
                }
            }

            // Sideways totals are split into Flag and Mod the same way as the forward one.
            if (RunV.gRacRunRemindLeft[lHorseNo] > 0) {
                RunV.gRacRunRemindLeftFlag[lHorseNo] = (int)Mathf.Floor(RunV.gRacRunRemindLeft[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
                RunV.gRacRunRemindLeftMod[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
            } else {
                RunV.gRacRunRemindLeftFlag[lHorseNo] = 0;
                RunV.gRacRunRemindLeftMod[lHorseNo] = 0;
            }
            
            if (RunV.gRacRunRemindRight[lHorseNo] > 0) {
                RunV.gRacRunRemindRightFlag[lHorseNo] = (int)Mathf.Floor(RunV.gRacRunRemindRight[lHorseNo] / RunV.gRacRunRemindCount[lHorseNo]);
                RunV.gRacRunRemindRightMod[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] % RunV.gRacRunRemindCount[lHorseNo];
            } else {
                RunV.gRacRunRemindRightFlag[lHorseNo] = 0;
                RunV.gRacRunRemindRightMod[lHorseNo] = 0;
            }
            
            // The fastest horse is refreshed once per cycle of each horse, after this horse's
            // totals are set.
            RunV.gRacRunTheFastestHorseNo = RunF.FindTheFastestHorseNo();
        }
        
        // 当該枠の前に移動 (this)
        lFrontMove = RunV.gRacRunRemindSpeedFlag[lHorseNo];
        // Each call moves Flag, plus one while the remainder lasts, so the shares sum to the cycle
        // total; gRacRunRemindSpeed counts down what is left.
        if (RunV.gRacRunRemindSpeedMod[lHorseNo] > 0) {
            lFrontMove++;
            RunV.gRacRunRemindSpeedMod[lHorseNo] = RunV.gRacRunRemindSpeedMod[lHorseNo] - 1;
        }
        
        RunV.gRacRunRemindSpeed[lHorseNo] = RunV.gRacRunRemindSpeed[lHorseNo] - lFrontMove;
        
        // RunF.CalFrontMove runs only on the last call of a cycle, when the count is 1, with the
        // bend flag worked out at the top of this call.
        if (RunV.gRacRunRemindCount[lHorseNo] == 1)
            RunF.CalFrontMove(lHorseNo, lFrontMove, lisRound);

        // The horse stored in gRacRunAIWinner[1] sets the finish pace. Once that horse is past the
        // finish line, it moves by its own gRacRunLastAddSpeed, truncated by PubF.Int, whenever
        // that value is positive.
        if ((lHorseNo == RunV.gRacRunAIWinner[1]) && (RunV.gRacRunHor[RunV.gRacRunAIWinner[1]] > RunV.gRacDistance * 100)) {
            if (RunV.gRacRunLastAddSpeed[lHorseNo] > 0)
                lFrontMove = (int)PubF.Int((object)(RunV.gRacRunLastAddSpeed[lHorseNo]));
        } else if (RunV.gRacRunHor[RunV.gRacRunAIWinner[1]] >= RunV.gRacRunDistance[4]) {
            // Once that horse reaches gRacRunDistance[4], every other horse with a positive
            // gRacRunLastAddSpeed moves by that value instead of its own share. Before the finish,
            // the winner's own call works out how many calls it needs at its current share,
            // (finish − position) / lFrontMove. It then rewrites gRacRunLastAddSpeed for positions
            // 2 to gNoofRacingHorse so each covers its own distance in that many calls.
            if (lHorseNo == RunV.gRacRunAIWinner[1]) {
                lCDistance = RunV.gRacDistance * 100;
                if (RunV.gRacRunHor[RunV.gRacRunAIWinner[1]] > lCDistance)
                    lFrontMove = (int)RunV.gRacRunLastAddSpeed[RunV.gRacRunAIWinner[1]];
                
                // When lFrontMove is not positive, lTempDistance1 keeps its value from an earlier
                // call.
                if (lFrontMove > 0)
                    lTempDistance1 = (lCDistance - RunV.gRacRunHor[RunV.gRacRunAIWinner[1]]) / lFrontMove;
            
                if (lTempDistance1 != 0) {
                    // Each horse's target is the finish minus its gap to the winner. The gap comes
                    // from gRacRunAIWinnerTempDis while the horse is at or before its
                    // gRacRunAIWinnerStart point, and from gRacRunAIWinnerDis after. Example:
                    // finish 120000, gap 500, horse at 110000 and 20 calls left give (120000 − 500
                    // − 110000) / 20 = 475 per call.
                    for (lIndex = 2; lIndex <= RunV.gNoofRacingHorse; lIndex++) {
                        if (RunV.gRacRunHor[RunV.gRacRunAIWinner[lIndex]] <= RunV.gRacRunAIWinnerStart[RunV.gRacRunAIWinner[lIndex]])
                            RunV.gRacRunLastAddSpeed[RunV.gRacRunAIWinner[lIndex]] = (lCDistance - (RunV.gRacRunAIWinnerTempDis[RunV.gRacRunAIWinner[1]] - RunV.gRacRunAIWinnerTempDis[RunV.gRacRunAIWinner[lIndex]]) - RunV.gRacRunHor[RunV.gRacRunAIWinner[lIndex]]) / lTempDistance1;
                        else
                            RunV.gRacRunLastAddSpeed[RunV.gRacRunAIWinner[lIndex]] = (lCDistance - (RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[1]] - RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[lIndex]]) - RunV.gRacRunHor[RunV.gRacRunAIWinner[lIndex]]) / lTempDistance1;
                    }
                }
                
                // The winner records its own share, and the post-finish branch uses that value as
                // its pace.
                RunV.gRacRunLastAddSpeed[RunV.gRacRunAIWinner[1]] = lFrontMove;
            } else if (RunV.gRacRunLastAddSpeed[lHorseNo] > 0)
                lFrontMove = (int)PubF.Int((object)(RunV.gRacRunLastAddSpeed[lHorseNo]));
        }
        
        // The forward move is applied after any pacing override.
        RunF.HorseFrontMove(lHorseNo, lFrontMove);
        
        //外枠対応
        if (RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[4]) {
            // From gRacRunDistance[4] on, sideways totals are no longer paid out. Instead, when
            // RunF.CheckFrontHorseDistance is within PubF.gScreenWidth, the horse moves 5 per
            // call. It moves right on gRacLand 1 races of 1000, recording 1 in
            // gRacComputerDefaultHitLR, and left otherwise, recording 2.
            if (RunF.CheckFrontHorseDistance(lHorseNo) <= PubF.gScreenWidth) {
                if ((RunV.gRacLand == 1) && (RunV.gRacDistance == 1000)) {
                    // A neighbour within 5 on the right, whose number RunF.CheckRightHorse leaves
                    // in gCRHRetHorseNo, is pushed too, and so on along a chain of up to seven
                    // horses. The farthest horse moves first and this horse last. Only the first
                    // neighbour number is checked for being positive.
                    if (RunF.CheckRightHorse(lHorseNo, 5) < 5) {
                        int lHitHorse1 = RunV.gCRHRetHorseNo;
                        if (lHitHorse1 > 0) {
                            if (RunF.CheckRightHorse(lHitHorse1, 5) < 5) {
                                int lHitHorse2 = RunV.gCRHRetHorseNo;
                                if (RunF.CheckRightHorse(lHitHorse2, 5) < 5) {
                                    int lHitHorse3 = RunV.gCRHRetHorseNo;
                                    if (RunF.CheckRightHorse(lHitHorse3, 5) < 5) {
                                        int lHitHorse4 = RunV.gCRHRetHorseNo;
                                        if (RunF.CheckRightHorse(lHitHorse4, 5) < 5) {
                                            int lHitHorse5 = RunV.gCRHRetHorseNo;
                                            if (RunF.CheckRightHorse(lHitHorse5, 5) < 5) {
                                                int lHitHorse6 = RunV.gCRHRetHorseNo;
                                                if (RunF.CheckRightHorse(lHitHorse6, 5) < 5) {
                                                    int lHitHorse7 = RunV.gCRHRetHorseNo;
                                                    RunF.HorseRightMove(lHitHorse7, 5, false);
                                                }
                                                RunF.HorseRightMove(lHitHorse6, 5, false);
                                            }
                                            RunF.HorseRightMove(lHitHorse5, 5, false);
                                        }
                                        RunF.HorseRightMove(lHitHorse4, 5, false);
                                    }
                                    RunF.HorseRightMove(lHitHorse3, 5, false);
                                }
                                RunF.HorseRightMove(lHitHorse2, 5, false);
                            }
                            RunF.HorseRightMove(lHitHorse1, 5, false);
                        }
                    }
                    RunF.HorseRightMove(lHorseNo, 5, false);
                    RunV.gRacComputerDefaultHitLR[lHorseNo] = 1;
                } else {
                    //向内撞
                    if (RunF.CheckLeftHorse(lHorseNo, 5) < 5) {
                        int lHitHorse1 = RunV.gCLHRetHorseNo;
                        if (lHitHorse1 > 0) {
                            if (RunF.CheckLeftHorse(lHitHorse1, 5) < 5) {
                                int lHitHorse2 = RunV.gCLHRetHorseNo;
                                if (RunF.CheckLeftHorse(lHitHorse2, 5) < 5) {
                                    int lHitHorse3 = RunV.gCLHRetHorseNo;
                                    if (RunF.CheckLeftHorse(lHitHorse3, 5) < 5) {
                                        int lHitHorse4 = RunV.gCLHRetHorseNo;
                                        if (RunF.CheckLeftHorse(lHitHorse4, 5) < 5) {
                                            int lHitHorse5 = RunV.gCLHRetHorseNo;
                                            if (RunF.CheckLeftHorse(lHitHorse5, 5) < 5) {
                                                int lHitHorse6 = RunV.gCLHRetHorseNo;
                                                if (RunF.CheckLeftHorse(lHitHorse6, 5) < 5) {
                                                    int lHitHorse7 = RunV.gCLHRetHorseNo;
                                                    RunF.HorseLeftMove(lHitHorse7, 5, false);
                                                }
                                                RunF.HorseLeftMove(lHitHorse6, 5, false);
                                            }
                                            RunF.HorseLeftMove(lHitHorse5, 5, false);
                                        }
                                        RunF.HorseLeftMove(lHitHorse4, 5, false);
                                    }
                                    RunF.HorseLeftMove(lHitHorse3, 5, false);
                                }
                                RunF.HorseLeftMove(lHitHorse2, 5, false);
                            }
                            RunF.HorseLeftMove(lHitHorse1, 5, false);
                        }
                    }
                    RunF.HorseLeftMove(lHorseNo, 5, false);
                    RunV.gRacComputerDefaultHitLR[lHorseNo] = 2;
                }
            }
        } else if (RunV.gRacRunRemindLeft[lHorseNo] > 0) {
            // Before gRacRunDistance[4], the left total is paid out per call like the forward one:
            // Flag, plus one while Mod lasts.
            lSideMove = RunV.gRacRunRemindLeftFlag[lHorseNo];
            if (RunV.gRacRunRemindLeftMod[lHorseNo] > 0) {
                lSideMove++;
                RunV.gRacRunRemindLeftMod[lHorseNo] = RunV.gRacRunRemindLeftMod[lHorseNo] - 1;
            }
            RunV.gRacRunRemindLeft[lHorseNo] = RunV.gRacRunRemindLeft[lHorseNo] - lSideMove;
            if (lSideMove > 0)
                RunF.HorseLeftMove(lHorseNo, lSideMove, false);
            
        } else if (RunV.gRacRunRemindRight[lHorseNo] > 0) {
            // Right is paid out only when no left total remains.
            lSideMove = RunV.gRacRunRemindRightFlag[lHorseNo];
            if (RunV.gRacRunRemindRightMod[lHorseNo] > 0) {
                lSideMove++;
                RunV.gRacRunRemindRightMod[lHorseNo] = RunV.gRacRunRemindRightMod[lHorseNo] - 1;
            }
            RunV.gRacRunRemindRight[lHorseNo] = RunV.gRacRunRemindRight[lHorseNo] - lSideMove;
            if (lSideMove > 0)
                RunF.HorseRightMove(lHorseNo, lSideMove, false);
        }
        
        // The countdown drops by one on every call; when it reaches 0, the next call starts a new
        // cycle.
        RunV.gRacRunRemindCount[lHorseNo] = RunV.gRacRunRemindCount[lHorseNo] - 1;
    }

    /// <summary>
    /// The speed settles halfway to lAvgSpeed each cycle: getHorsePosition passes the speed itself
    /// capped 30 under the best, and in the last 400 m that cap, so a horse is carried on towards it.
    /// </summary>
    public virtual void CalHorseRunAvgSpeed(int lHorseNo, float lAvgSpeed) {
        // Example: speed 1000 with target 900 gives 950, and an unchanged target the next cycle
        // gives 925.
        RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacRunCurSpeed[lHorseNo] + lAvgSpeed) / 2;
    }
}
