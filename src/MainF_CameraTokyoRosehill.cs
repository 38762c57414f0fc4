/*
 * Picks camera framing for a race at three courses by reading race state from RunV and writing the
 * result into the shared lCC fields of the MainF partial class. Each method calls
 * FindHorVerFrontHorse(1200) first, sets a fixed base camera position, then reads the progress
 * value RunV.gRacRunHor[lCCHorSortNo] and chooses one preset. A switch on race distance can claim
 * the early part of a race by setting lCCSpecialCam. Otherwise an ordered if/else chain compares
 * progress with RunV course markers, and the first matching band wins. Each preset fills
 * lCCDistance, lCCAdj, lCCViewFrustum, usually lCCSecond, and a band number in lCCStatus; once
 * progress passes gRacDistance * 100, lCCCamStop is set instead.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// Handles only RunV.gRacLand values 4 and 5. Any other value skips both cases, so only
    /// FindHorVerFrontHorse runs and the lCC fields keep whatever they held. Each chain ends by
    /// comparing progress with gRacDistance * 100, so a 2400 race reaches its last moving band up
    /// to 240000 and stops after that.
    /// </summary>
    public virtual void getViewerCam_Tokyo()
    {
        // Called before anything reads lCCHorSortNo, which indexes RunV.gRacRunHor in every branch
        // below.
        FindHorVerFrontHorse(1200);
        switch (RunV.gRacLand)
        {
            case 4:
                // Base camera position for venue 4, set again on every call. Only the 2000 case
                // below replaces it, and only for its opening stretch.
                lCCCamPos = new Vector3(14530, 9000, 80000);
                // The start presets for 1400, 1600, 1800, 2400 and 2500 trigger only while
                // progress is exactly 0. After that these cases do nothing and the chain below
                // decides. Distances not listed go straight to the chain.
                switch (RunV.gRacDistance)
                {
                    case 1400:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -5, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                        break;
                    case 1600:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -5, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                        break;
                    case 1800:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -5, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                        break;
                    // The 2000 race has two early phases instead of a start-only shot. Up to 18000
                    // it uses a centred camera from a separate fixed position (status 1), then up
                    // to 21000 a wider shot (status 2). Example: progress 19500 fails the first
                    // test and passes the second; 21001 goes to the chain.
                    case 2000:
                        if (RunV.gRacRunHor[lCCHorSortNo] <= 18000)
                        {
                            lCCCamPos = new Vector3(-16400, 6000, 13830);
                            lCCSpecialCam = true;
                            lCCCenterPos = true;
                            lCCDistance = 3200;
                            lCCAdj = new Vector3(0, 0, 0);
                            lCCViewFrustum = 22;
                            lCCStatus = 1;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= 21000)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(0, 15, 0);
                            lCCViewFrustum = 25;
                            lCCStatus = 2;
                        }
                        break;
                    case 2400:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(4, -15, 0);
                            lCCViewFrustum = 30;
                            lCCStatus = 1;
                        }
                        break;
                    case 2500:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(4, -15, 0);
                            lCCViewFrustum = 30;
                            lCCStatus = 1;
                        }
                        break;
                }
                // Nothing in this method sets lCCSpecialCam back to false. The chain runs only if
                // the flag is false on entry and no case above set it.
                if (!lCCSpecialCam)
                {
                    // These six tests apply only to races of 2400 or more. They cut the stretch
                    // after marker gRacRoundDistance[1] into 5000-wide steps (+10000 up to
                    // +30000), then a band up to gRacRoundDistance[2]. The chain stops at the
                    // first match, so the thresholds must stay ascending. Example: with the marker
                    // at 50000, progress 62000 fails +10000 (60000) and lands in status 12 at
                    // +15000 (65000).
                    if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacRoundDistance[1] + 10000))
                    {
                        Debug.Log("RunV.gRacRoundDistance[1])+10000");
                        // The start presets above leave lCCSecond alone, so it keeps its earlier
                        // value there; each chain band sets it (2 to 5) alongside the status.
                        lCCDistance = 3500;
                        lCCAdj = new Vector3(4, -20, 0);
                        lCCViewFrustum = 25;
                        lCCSecond = 3;
                        lCCStatus = 11;
                    }
                    else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacRoundDistance[1] + 15000))
                    {
                        Debug.Log("RunV.gRacRoundDistance[1])+15000");
                        lCCDistance = 4500;
                        lCCAdj = new Vector3(10, -8, 0);
                        lCCViewFrustum = 30;
                        lCCSecond = 2;
                        lCCStatus = 12;
                    }
                    else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacRoundDistance[1] + 20000))
                    {
                        Debug.Log("RunV.gRacRoundDistance[1])+20000");
                        lCCDistance = 4500;
                        lCCAdj = new Vector3(10, -5, 0);
                        lCCViewFrustum = 30;
                        lCCSecond = 2;
                        lCCStatus = 13;
                    }
                    else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacRoundDistance[1] + 25000))
                    {
                        Debug.Log("RunV.gRacRoundDistance[1])+25000");
                        lCCDistance = 4500;
                        lCCAdj = new Vector3(10, 5, 0);
                        lCCViewFrustum = 30;
                        lCCSecond = 2;
                        lCCStatus = 14;
                    }
                    else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacRoundDistance[1] + 30000))
                    {
                        Debug.Log("RunV.gRacRoundDistance[1] + 30000");
                        lCCDistance = 4500;
                        lCCAdj = new Vector3(7, 17, 0);
                        lCCSecond = 2;
                        lCCViewFrustum = 30;
                        lCCStatus = 15;
                    }
                    else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[2])
                    {
                        Debug.Log("RunV.gRacRoundDistance[2]");
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(0, 20, 0);
                        lCCSecond = 2;
                        lCCViewFrustum = 25;
                        lCCStatus = 19;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacLastDistance[10] - 10000))
                    {
                        Debug.Log("RunV.gRacLastDistance[10]");
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(0, 20, 0);
                        lCCSecond = 2;
                        lCCViewFrustum = 25;
                        lCCStatus = 20;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[8])
                    {
                        Debug.Log("RunV.gRacLastDistance[8]");
                        lCCDistance = 3500;
                        lCCAdj = new Vector3(0, 15, 0);
                        lCCSecond = 5;
                        lCCViewFrustum = 25;
                        lCCStatus = 21;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[7])
                    {
                        Debug.Log("RunV.gRacLastDistance[7]");
                        lCCDistance = 3200;
                        lCCAdj = new Vector3(0, 10, 0);
                        lCCSecond = 3;
                        lCCViewFrustum = 22;
                        lCCStatus = 22;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6])
                    {
                        Debug.Log("RunV.gRacLastDistance[6]");
                        lCCDistance = 3000;
                        lCCAdj = new Vector3(0, 0, 0);
                        lCCViewFrustum = 16;
                        lCCSecond = 4;
                        lCCStatus = 24;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4])
                    {
                        Debug.Log("RunV.gRacLastDistance[4]");
                        lCCDistance = 3000;
                        lCCAdj = new Vector3(0, -5, 0);
                        lCCViewFrustum = 20;
                        lCCSecond = 3;
                        lCCStatus = 26;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2])
                    {
                        lCCDistance = 3500;
                        lCCAdj = new Vector3(4, -18, 0);
                        lCCViewFrustum = 25;
                        lCCSecond = 4;
                        lCCStatus = 27;
                        if (lLast400 == true)
                        {
                            lCCSecond = 0;
                        }
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000)
                    {
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(7, -15, 0);
                        lCCViewFrustum = 25;
                        // In RunV.gRacMode 2 the targets are also copied into lCCCurDistance,
                        // lCCCurAdj and lCCCurViewFrustum. The current values then equal this
                        // band's targets at once rather than keeping their previous values.
                        if (RunV.gRacMode == 2)
                        {
                            lCCCurDistance = lCCDistance;
                            lCCCurAdj = lCCAdj;
                            lCCCurViewFrustum = lCCViewFrustum;
                        }
                        lCCSecond = 3;
                        lCCStatus = 29;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100)
                    {
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(12, 0, 0);
                        lCCViewFrustum = 30;
                        lCCSecond = 2;
                        lCCStatus = 30;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacDistance * 100)
                    {
                        lCCCamStop = true;
                        lCCAdj = new Vector3(12, 0, 0);
                        lCCCurAdj = lCCAdj;
                        lCCCurViewFrustum = 30;
                        lCCOldPos.x = lCCCamPos.x;
                        lCCOldLookAt.x = lCCOldPos.x;
                        lCCStatus = 31;
                        lCCSecond = 0;
                    }
                }
                break;
            // Venue 5 uses the same base position as venue 4. Its start presets aim lower (y of
            // -10 instead of -5) and exist only for 1400 and 1600.
            case 5:
                lCCCamPos = new Vector3(14530, 9000, 80000);
                switch (RunV.gRacDistance)
                {
                    case 1400:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -10, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                        break;
                    case 1600:
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -10, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacFirstDistance[1])
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(-2, 0, 0);
                            lCCSecond = 2;
                            lCCViewFrustum = 25;
                            lCCStatus = 2;
                        }
                        break;
                }
                // Venue 5's chain has no gRacRoundDistance bands and no gRacLastDistance[10] band.
                // Its first band therefore covers everything up to gRacLastDistance[8], reusing
                // status 20, which venue 4 gives to a different band. Later bands mirror venue 4
                // with slightly different lCCAdj heights.
                if (!lCCSpecialCam)
                {
                    if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[8])
                    {
                        Debug.Log("RunV.gRacLastDistance[10]");
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(0, 20, 0);
                        lCCSecond = 2;
                        lCCViewFrustum = 25;
                        lCCStatus = 20;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[7])
                    {
                        Debug.Log("RunV.gRacLastDistance[7]");
                        lCCDistance = 3200;
                        lCCAdj = new Vector3(0, 15, 0);
                        lCCSecond = 3;
                        lCCViewFrustum = 22;
                        lCCStatus = 22;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6])
                    {
                        Debug.Log("RunV.gRacLastDistance[6]");
                        lCCDistance = 3000;
                        lCCAdj = new Vector3(0, 5, 0);
                        lCCViewFrustum = 16;
                        lCCSecond = 4;
                        lCCStatus = 24;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4])
                    {
                        Debug.Log("RunV.gRacLastDistance[4]");
                        lCCDistance = 3000;
                        lCCAdj = new Vector3(0, -5, 0);
                        lCCViewFrustum = 20;
                        lCCSecond = 3;
                        lCCStatus = 26;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2])
                    {
                        lCCDistance = 3500;
                        lCCAdj = new Vector3(4, -18, 0);
                        lCCViewFrustum = 25;
                        lCCSecond = 4;
                        lCCStatus = 27;
                        if (lLast400 == true)
                        {
                            lCCSecond = 0;
                        }
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000)
                    {
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(7, -15, 0);
                        lCCViewFrustum = 25;
                        if (RunV.gRacMode == 2)
                        {
                            lCCCurDistance = lCCDistance;
                            lCCCurAdj = lCCAdj;
                            lCCCurViewFrustum = lCCViewFrustum;
                        }
                        lCCSecond = 3;
                        lCCStatus = 29;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100)
                    {
                        lCCDistance = 4000;
                        lCCAdj = new Vector3(12, 0, 0);
                        lCCViewFrustum = 30;
                        lCCSecond = 2;
                        lCCStatus = 30;
                    }
                    else if (RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacDistance * 100)
                    {
                        // Same stop handling as venue 4: all remaining progress values land here,
                        // and the camera is frozen through lCCCamStop.
                        lCCCamStop = true;
                        lCCAdj = new Vector3(12, 0, 0);
                        lCCCurAdj = lCCAdj;
                        lCCCurViewFrustum = 30;
                        lCCOldPos.x = lCCCamPos.x;
                        lCCOldLookAt.x = lCCOldPos.x;
                        lCCStatus = 31;
                        lCCSecond = 0;
                    }
                }
                break;
        }
    }

    //ローズ
    public virtual void getViewerCam_RoseHill()
    {
        // Same pattern with a single course and no venue switch. FindHorVerFrontHorse(1200) runs,
        // then the base position is set on every call before the distance switch may replace it.
        FindHorVerFrontHorse(1200);
        lCCCamPos = new Vector3(27325.14f, 15000, 80000);
        // For 1100 to 1500 and for 2400 the preset applies only at progress 0; 2400 gets status 15
        // rather than 1. For 1800, 1900 and 2000 the first phase runs while progress is below
        // gRacFirstDistance[1], using a centred camera at its own fixed position. A second phase
        // covers the next 5000, and both phases report status 1.
        switch (RunV.gRacDistance)
        {
            case 1100:
                if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(-3, 10, 0);
                    lCCViewFrustum = 18;
                    lCCStatus = 1;
                }
                break;
            case 1200:
                if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(-3, 10, 0);
                    lCCViewFrustum = 18;
                    lCCStatus = 1;
                }
                break;
            case 1300:
                if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(-3, 10, 0);
                    lCCViewFrustum = 18;
                    lCCStatus = 1;
                }
                break;
            case 1400:
                if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(-3, 10, 0);
                    lCCViewFrustum = 18;
                    lCCStatus = 1;
                }
                break;
            case 1500:
                if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 3000;
                    lCCAdj = new Vector3(-3, 10, 0);
                    lCCViewFrustum = 18;
                    lCCStatus = 1;
                }
                break;
            case 1800:
                // Both tests are strict. Progress equal to gRacFirstDistance[1] goes to the second
                // phase, and progress equal to gRacFirstDistance[1] + 5000 leaves the switch for
                // the chain. Example: with the marker at 30000, 34999 is phase two and 35000 is
                // not.
                if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
                {
                    lCCSpecialCam = true;
                    lCCCenterPos = true;
                    lCCCamPos = new Vector3(31000, 4000, -19900);
                    lCCDistance = 3500;
                    lCCAdj = new Vector3(0, 0, 0);
                    lCCViewFrustum = 20;
                    lCCStatus = 1;
                }
                else if (RunV.gRacRunHor[lCCHorSortNo] < (RunV.gRacFirstDistance[1] + 5000))
                {
                    lCCSpecialCam = true;
                    lCCDistance = 4200;
                    lCCAdj = new Vector3(7, -15, 0);
                    lCCViewFrustum = 25;
                    lCCStatus = 1;
                }
                break;
            case 1900:
                if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
                {
                    lCCSpecialCam = true;
                    lCCCenterPos = true;
                    lCCCamPos = new Vector3(31000, 4000, -19900);
                    lCCDistance = 3500;
                    lCCAdj = new Vector3(0, 0, 0);
                    lCCViewFrustum = 20;
                    lCCStatus = 1;
                }
                else if (RunV.gRacRunHor[lCCHorSortNo] < (RunV.gRacFirstDistance[1] + 5000))
                {
                    lCCSpecialCam = true;
                    lCCDistance = 4200;
                    lCCAdj = new Vector3(7, -15, 0);
                    lCCViewFrustum = 25;
                    lCCStatus = 1;
                }
                break;
            case 2000:
                if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
                {
                    lCCSpecialCam = true;
                    lCCCenterPos = true;
                    lCCCamPos = new Vector3(31000, 4000, -19900);
                    lCCDistance = 3500;
                    lCCAdj = new Vector3(0, 0, 0);
                    lCCViewFrustum = 20;
                    lCCStatus = 1;
                }
                else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1] + 5000)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 4200;
                    lCCAdj = new Vector3(7, -15, 0);
                    lCCViewFrustum = 25;
                    lCCStatus = 1;
                }
                break;
            case 2400:
                if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                {
                    lCCSpecialCam = true;
                    lCCDistance = 5000;
                    lCCAdj = new Vector3(3, 5, 0);
                    lCCViewFrustum = 16;
                    lCCStatus = 15;
                }
                break;
        }
        // As in the Tokyo method, lCCSpecialCam is only ever set to true here. A true value left
        // from an earlier call skips this chain.
        if (!lCCSpecialCam)
        {
            // The opening bands depend on race length. Races of 2400 and longer start with a band
            // up to gRacLastDistance[10] less 100000. Races of 1800 and longer then use a band up
            // to gRacLastDistance[10] less 55000. Example for 2400 with that marker at 240000:
            // progress 150000 fails the first limit (140000) and lands in status 21, as it is
            // within 185000.
            if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacLastDistance[10] - 100000))
            {
                lCCDistance = 4000;
                lCCAdj = new Vector3(0, 17, 0);
                lCCViewFrustum = 25;
                lCCSecond = 5;
                lCCStatus = 12;
            }
            else if (RunV.gRacDistance >= 1800 && RunV.gRacRunHor[lCCHorSortNo] <= (RunV.gRacLastDistance[10] - 55000))
            {
                lCCDistance = 4200;
                lCCAdj = new Vector3(7, -15, 0);
                lCCViewFrustum = 25;
                lCCSecond = 4;
                lCCStatus = 21;
            }
            else if (RunV.gRacDistance >= 1300 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[9])
            {
                lCCDistance = 4000;
                lCCAdj = new Vector3(0, -17, 0);
                lCCSecond = 3;
                lCCViewFrustum = 22;
                lCCStatus = 22;
            }
            else if (RunV.gRacDistance >= 1300 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6])
            {
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, -8, 0);
                lCCViewFrustum = 15;
                lCCSecond = 4;
                lCCStatus = 24;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[3])
            {
                lCCDistance = 4000;
                lCCAdj = new Vector3(0, -15, 0);
                lCCSecond = 3;
                lCCViewFrustum = 22;
                lCCStatus = 22;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6])
            {
                lCCDistance = 4000;
                lCCAdj = new Vector3(0, -8, 0);
                lCCViewFrustum = 15;
                lCCSecond = 4;
                lCCStatus = 24;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[5])
            {
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 3, 0);
                lCCViewFrustum = 17;
                lCCSecond = 4;
                lCCStatus = 25;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4])
            {
                lCCDistance = 3000;
                lCCAdj = new Vector3(0, 10, 0);
                lCCViewFrustum = 20;
                lCCSecond = 3;
                lCCStatus = 26;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2])
            {
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 14, 0);
                lCCViewFrustum = 22;
                lCCSecond = 3;
                lCCStatus = 27;
                if (lLast400 == true)
                {
                    lCCSecond = 0;
                }
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000)
            {
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 10, 0);
                lCCViewFrustum = 25;
                // Mode 2 again copies the targets straight into the lCCCur fields.
                if (RunV.gRacMode == 2)
                {
                    lCCCurDistance = lCCDistance;
                    lCCCurAdj = lCCAdj;
                    lCCCurViewFrustum = lCCViewFrustum;
                }
                lCCSecond = 3;
                lCCStatus = 29;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100)
            {
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 25;
                lCCSecond = 2;
                lCCStatus = 30;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] > RunV.gRacDistance * 100)
            {
                lCCCamStop = true;
                lCCAdj = new Vector3(0, 0, 0);
                lCCCurAdj = lCCAdj;
                lCCOldPos.x = lCCCamPos.x;
                lCCOldLookAt.x = lCCOldPos.x;
                lCCCurViewFrustum = 25;
                lCCStatus = 31;
                lCCSecond = 0;
            }
        }
    }
}
