/*
 * Chooses, on each call, how the race camera frames one horse by writing the shared lCC fields of
 * MainF. Both methods call FindHorVerFrontHorse(1200), then compare RunV.gRacRunHor[lCCHorSortNo]
 * with course marks held in RunV: gRacFirstDistance, gRacRoundDistance, gRacLastDistance and
 * gRacDistance * 100. A start shot keyed to the exact race length is tried first, and once it sets
 * lCCSpecialCam the position chain is skipped. Otherwise the first chain branch whose bound the
 * horse has not passed sets distance, offset, field of view, hold time lCCSecond and lCCStatus.
 * The last branch stops the camera by writing the lCCCur and lCCOld fields directly.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// Picks the broadcast camera for the two course layouts with gRacLand 7 and 8. Each call
    /// rewrites the distance, offset, field of view, hold time and status for the horse at
    /// lCCHorSortNo. Any other gRacLand value leaves every camera field as it was, apart from what
    /// FindHorVerFrontHorse changes.
    /// </summary>
    public virtual void getViewerCam_Churchill()
    {
        // This runs before anything reads lCCHorSortNo, and every branch below indexes gRacRunHor
        // with that value.
        FindHorVerFrontHorse(1200);
        // Each case first sets the default camera position for that course. A later branch can
        // only adjust it, never replace it.
        switch (RunV.gRacLand)
        {
            case 7:
                {
                    // On this course no start shot or chain branch writes lCCCamPos or
                    // lCCCenterPos, so this position holds for the whole call. Its x value is also
                    // copied into lCCOldPos.x by the finish stop branch, so changing x here moves
                    // where the stopped camera sits.
                    lCCCamPos = new Vector3(-8648.421f, 20000, 80000);
                    // gRacDistance is compared for exact equality, so only these listed race
                    // lengths get a starting shot. Any other length goes straight to the position
                    // chain below.
                    float distance = RunV.gRacDistance;
                    if (distance == 1000)
                    {
                        // A position of exactly 0 means the horse has not moved yet. Once the
                        // horse has moved, these start branches no longer match.
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            // This method sets lCCSpecialCam but never clears it. While it stays
                            // true, the whole position chain below is skipped.
                            lCCSpecialCam = true;
                            // The start shots write distance, offset, field of view and status but
                            // leave lCCSecond alone. The hold time therefore stays at whatever
                            // value it had before this call.
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -10, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                    }
                    else if (distance == 1600)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            // The 1600 and 1800 start shots differ only in the y offset, -5 here
                            // against -8 below. Both frame from 3000 with field of view 25.
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(2, -5, 0);
                            lCCViewFrustum = 25;
                            lCCStatus = 1;
                        }
                    }
                    else if (distance == 1800)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(2, -8, 0);
                            lCCViewFrustum = 25;
                            lCCStatus = 1;
                        }
                    }
                    else if (distance == 2400)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            // The 2400 start frames from 2000, closer than any other start shot on
                            // this course. It shares offset x -2 with the 1000 start.
                            lCCDistance = 2000;
                            lCCAdj = new Vector3(-2, -8, 0);
                            lCCViewFrustum = 25;
                            lCCStatus = 1;
                        }
                    }

                    // Each test in this chain matches when the position is at or below its
                    // threshold, and the first match wins. The thresholds rise down the chain, so
                    // moving a branch lower would hide it behind an earlier, wider one.
                    if (!lCCSpecialCam)
                    {
                        // Only races of 2400 or more use these four windows, which count back from
                        // gRacLastDistance[10]. For example, if gRacLastDistance[10] is 200000,
                        // status 21 covers positions up to 90000, 22 up to 100000, 24 up to 110000
                        // and 26 up to 120000.
                        if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 110000)
                        {
                            Debug.Log("RunV.gRacLastDistance[8]");
                            // Inside this first window the frame is pulled back to 3500 and raised
                            // to y offset 20. Status 22 below uses the same distance with y offset
                            // 15.
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 25;
                            lCCStatus = 21;
                        }
                        else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 100000)
                        {
                            Debug.Log("RunV.gRacLastDistance[7]");
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(0, 15, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 25;
                            lCCStatus = 22;
                        }
                        else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 90000)
                        {
                            // Field of view 16 with no offset is the narrowest frame in this
                            // chain, and hold time 5 is the longest. The same values come back for
                            // status 24 further down.
                            Debug.Log("RunV.gRacLastDistance[6]");
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(0, 0, 0);
                            lCCViewFrustum = 16;
                            lCCSecond = 5;
                            lCCStatus = 24;
                        }
                        else if (RunV.gRacDistance >= 2400 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 80000)
                        {
                            Debug.Log("RunV.gRacLastDistance[4]");
                            // This is the last window that counts back from gRacLastDistance[10].
                            // With gRacLastDistance[10] at 200000, a 2400 horse at 125000 is past
                            // all four windows and falls through to the tests below.
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(0, -10, 0);
                            lCCViewFrustum = 20;
                            lCCSecond = 3;
                            lCCStatus = 26;
                        }
                        else if (RunV.gRacDistance >= 1600 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 10000)
                        {
                            // Races of 1600 or more reach these corner windows, which count
                            // forward from gRacRoundDistance[1]. With gRacRoundDistance[1] at
                            // 50000, status 11 covers positions up to 60000, 13 up to 65000 and 15
                            // up to 80000, after which 19 runs to gRacRoundDistance[2]. A 1000
                            // race skips all four.
                            Debug.Log("RunV.gRacRoundDistance[1])+10000");
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(4, -20, 0);
                            lCCViewFrustum = 25;
                            lCCSecond = 3;
                            lCCStatus = 11;
                        }
                        else if (RunV.gRacDistance >= 1600 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 15000)
                        {
                            // Only the upper bound changes from window to window, so a horse lands
                            // in the first window whose bound it has not passed. At 62000 with
                            // gRacRoundDistance[1] at 50000 it gets status 13, because 62000 is
                            // above 60000 but within 65000.
                            Debug.Log("RunV.gRacRoundDistance[1])+20000");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(10, -5, 0);
                            lCCViewFrustum = 30;
                            lCCSecond = 3;
                            lCCStatus = 13;
                        }
                        else if (RunV.gRacDistance >= 1600 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 30000)
                        {
                            Debug.Log("RunV.gRacRoundDistance[1] + 30000");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(4, 17, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 30;
                            lCCStatus = 15;
                        }
                        else if (RunV.gRacDistance >= 1600 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[2])
                        {
                            // If gRacRoundDistance[2] is at or below gRacRoundDistance[1] plus
                            // 30000, every position this test could catch was already caught
                            // above, and status 19 never appears.
                            Debug.Log("RunV.gRacRoundDistance[2]");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 25;
                            lCCStatus = 19;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000)
                        {
                            // From here on, no test checks gRacDistance, so every race length
                            // reaches these windows. With gRacLastDistance[10] at 200000, status
                            // 20 takes any position up to 190000 that the tests above did not
                            // catch.
                            Debug.Log("RunV.gRacLastDistance[10]");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 2;
                            lCCViewFrustum = 25;
                            lCCStatus = 20;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[7])
                        {
                            // Status codes 21, 22, 24 and 26 are also set by the 2400-plus windows
                            // with different values: status 21 there frames from 3500 with hold 3,
                            // here from 4000 with hold 5. lCCStatus alone does not show which
                            // branch chose the shot.
                            Debug.Log("RunV.gRacLastDistance[8]");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 5;
                            lCCViewFrustum = 25;
                            lCCStatus = 21;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6])
                        {
                            Debug.Log("RunV.gRacLastDistance[7]");
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 25;
                            lCCStatus = 22;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[5])
                        {
                            Debug.Log("RunV.gRacLastDistance[6]");
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(0, 0, 0);
                            lCCViewFrustum = 16;
                            lCCSecond = 5;
                            lCCStatus = 24;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4])
                        {
                            Debug.Log("RunV.gRacLastDistance[4]");
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(0, -10, 0);
                            lCCViewFrustum = 20;
                            lCCSecond = 3;
                            lCCStatus = 26;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2])
                        {
                            // This window uses a strict less-than. A position exactly at
                            // gRacLastDistance[2] falls through to the status 29 test.
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(2, -18, 0);
                            lCCViewFrustum = 25;
                            lCCSecond = 4;
                            lCCStatus = 27;
                            // This checks that lLast400 is set. When it is, the hold time drops to 0.
                            if (lLast400)
                            {
                                lCCSecond = 0;
                            }
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000)
                        {
                            // This window runs from gRacLastDistance[2] up to 5000 past
                            // gRacLastDistance[1]. With gRacLastDistance[1] at 150000, its bound
                            // is 155000, inclusive.
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(4, -15, 0);
                            lCCViewFrustum = 25;
                            // In gRacMode 2, the current values are copied in at once, so this
                            // shot takes effect immediately instead of being reached later.
                            if (RunV.gRacMode == 2)
                            {
                                lCCCurDistance = lCCDistance;
                                lCCCurAdj = lCCAdj;
                                lCCCurViewFrustum = lCCViewFrustum;
                            }

                            // The hold time and status are set after the gRacMode 2 copy and are
                            // not part of it. Only distance, offset and field of view reach the
                            // lCCCur fields.
                            lCCSecond = 3;
                            lCCStatus = 29;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100)
                        {
                            // gRacDistance is scaled by 100 before the comparison. A 1600 race
                            // ends this window at 160000, and a horse at exactly 160000 still gets
                            // status 30 because the test is inclusive.
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(10, 0, 0);
                            lCCViewFrustum = 30;
                            lCCSecond = 2;
                            lCCStatus = 30;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacDistance * 100)
                        {
                            // The stop branch is reached only by a position above gRacDistance *
                            // 100, for example 160001 in a 1600 race.
                            lCCCamStop = true;
                            // Neither lCCDistance nor lCCCurDistance is written here, so the
                            // framing distance stays at the value from the last call that set it.
                            lCCAdj = new Vector3(10, 0, 0);
                            lCCCurAdj = lCCAdj;
                            lCCCurViewFrustum = 30;
                            // lCCOldLookAt.x is copied from lCCOldPos.x, which has just taken the
                            // fixed camera x. On this course both become -8648.421.
                            lCCOldPos.x = lCCCamPos.x;
                            lCCOldLookAt.x = lCCOldPos.x;
                            lCCStatus = 31;
                            // The hold time goes to 0, and this method never clears lCCCamStop
                            // once it is set.
                            lCCSecond = 0;
                        }
                    }

                    break;
                }

            // This case uses the same chain as case 7, with a lower default camera height. It has
            // no 2400-plus windows, the corner shots start from 1800, and the finish offset x is
            // 5.
            case 8:
                {
                    // The x value matches case 7, so the finish stop branch below also puts
                    // lCCOldPos.x and lCCOldLookAt.x at -8648.421.
                    lCCCamPos = new Vector3(-8648.421f, 18000, 80000);
                    float distance = RunV.gRacDistance;
                    // Only the race lengths 1200, 1400, 1800 and 2000 get a starting shot on this
                    // course.
                    if (distance == 1200)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            // The 1200 and 1400 start shots set identical values. These are also
                            // the values of the 1000 start on course 7.
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -10, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                    }
                    else if (distance == 1400)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 2500;
                            lCCAdj = new Vector3(-2, -10, 0);
                            lCCViewFrustum = 20;
                            lCCStatus = 1;
                        }
                    }
                    else if (distance == 1800)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(2, -8, 0);
                            lCCViewFrustum = 25;
                            lCCStatus = 1;
                        }
                    }
                    else if (distance == 2000)
                    {
                        if (RunV.gRacRunHor[lCCHorSortNo] == 0)
                        {
                            lCCSpecialCam = true;
                            lCCDistance = 3000;
                            // The 2000 start is the only start shot on these two courses with x
                            // offset 0. It frames from 3000 like the 1800 start.
                            lCCAdj = new Vector3(0, -8, 0);
                            lCCViewFrustum = 25;
                            lCCStatus = 1;
                        }
                    }

                    if (!lCCSpecialCam)
                    {
                        // Corner shots here need a race of at least 1800, so a 1200 or 1400 race
                        // moves straight to the gRacLastDistance marks.
                        if (RunV.gRacDistance >= 1800 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 10000)
                        {
                            // On this course a 1600 race also skips the corner windows, while
                            // course 7 uses them from 1600 up.
                            Debug.Log("RunV.gRacRoundDistance[1])+10000");
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(4, -20, 0);
                            lCCViewFrustum = 25;
                            lCCSecond = 3;
                            lCCStatus = 11;
                        }
                        else if (RunV.gRacDistance >= 1800 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 15000)
                        {
                            Debug.Log("RunV.gRacRoundDistance[1])+20000");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(10, -5, 0);
                            lCCViewFrustum = 30;
                            lCCSecond = 3;
                            lCCStatus = 13;
                        }
                        else if (RunV.gRacDistance >= 1800 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[1] + 30000)
                        {
                            Debug.Log("RunV.gRacRoundDistance[1] + 30000");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(4, 17, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 30;
                            lCCStatus = 15;
                        }
                        else if (RunV.gRacDistance >= 1800 && RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRoundDistance[2])
                        {
                            Debug.Log("RunV.gRacRoundDistance[2]");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 25;
                            lCCStatus = 19;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000)
                        {
                            // As in case 7, the tests from here on ignore race length. A 1200 race
                            // that is not under a start shot goes straight from its first
                            // positions into this window.
                            Debug.Log("RunV.gRacLastDistance[10]");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 2;
                            lCCViewFrustum = 25;
                            lCCStatus = 20;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[7])
                        {
                            Debug.Log("RunV.gRacLastDistance[8]");
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 5;
                            lCCViewFrustum = 25;
                            lCCStatus = 21;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[6])
                        {
                            Debug.Log("RunV.gRacLastDistance[7]");
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(0, 20, 0);
                            lCCSecond = 3;
                            lCCViewFrustum = 25;
                            lCCStatus = 22;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[5])
                        {
                            Debug.Log("RunV.gRacLastDistance[6]");
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(0, 0, 0);
                            lCCViewFrustum = 16;
                            lCCSecond = 5;
                            lCCStatus = 24;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacRunDistance[4])
                        {
                            Debug.Log("RunV.gRacLastDistance[4]");
                            lCCDistance = 3000;
                            lCCAdj = new Vector3(0, -10, 0);
                            lCCViewFrustum = 20;
                            lCCSecond = 3;
                            lCCStatus = 26;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2])
                        {
                            // This is the same strict less-than as in case 7. A position exactly
                            // at gRacLastDistance[2] moves on to status 29.
                            lCCDistance = 3500;
                            lCCAdj = new Vector3(2, -18, 0);
                            lCCViewFrustum = 25;
                            lCCSecond = 4;
                            lCCStatus = 27;
                            // This is the same lLast400 check as in case 7.
                            if (lLast400)
                            {
                                lCCSecond = 0;
                            }
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000)
                        {
                            // This window covers positions up to 5000 past gRacLastDistance[1],
                            // inclusive, with the same gRacMode 2 immediate copy as case 7.
                            lCCDistance = 4000;
                            lCCAdj = new Vector3(4, -15, 0);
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
                            lCCAdj = new Vector3(5, 0, 0);
                            lCCViewFrustum = 30;
                            lCCSecond = 2;
                            lCCStatus = 30;
                        }
                        else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacDistance * 100)
                        {
                            // This matches the finish stop in case 7, but with offset x 5 instead
                            // of 10.
                            lCCCamStop = true;
                            lCCAdj = new Vector3(5, 0, 0);
                            lCCCurAdj = lCCAdj;
                            lCCCurViewFrustum = 30;
                            // Because case 8 shares the x value of case 7, the stopped camera on
                            // both courses takes the same old position and look-at x.
                            lCCOldPos.x = lCCCamPos.x;
                            lCCOldLookAt.x = lCCOldPos.x;
                            lCCStatus = 31;
                            lCCSecond = 0;
                        }
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Picks the camera for a single course layout and does not check gRacLand. Unlike the other
    /// method, its starting shots cover a stretch of the race measured from gRacFirstDistance, not
    /// just position 0.
    /// </summary>
    public virtual void getViewerCam_LongChamp()
    {
        FindHorVerFrontHorse(1200);
        // The default position is set again on every call. This undoes any fixed starting position
        // left from an earlier call before the branches below decide again.
        lCCCamPos = new Vector3(32739.62f, 12000, 80000);
        float distance = RunV.gRacDistance;
        // Only these six exact race lengths get start shots. A 2200 race, for example, leaves
        // lCCSpecialCam as it was and goes straight to the position chain.
        if (distance == 1400)
        {
            // Before gRacFirstDistance[1], the camera sits at a fixed point in the world with
            // lCCCenterPos set. Its height rises with the race length: 5000 for 1400, 3000 for
            // 1600, up to 10000 for 2400.
            if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
            {
                lCCSpecialCam = true;
                // This method never clears lCCCenterPos. It stays true after the horse passes
                // gRacFirstDistance[1], while lCCCamPos is reset to the default at the start of
                // the next call.
                lCCCenterPos = true;
                // The 1400 fixed point differs from the point used for the other race lengths in
                // both x and z, not only in height.
                lCCCamPos = new Vector3(-59900, 5000, -5100);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 20;
                lCCStatus = 1;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[5])
            {
                lCCSpecialCam = true;
                // This second 1400 shot lasts until gRacFirstDistance[5], while the other lengths
                // stop 5000 past gRacFirstDistance[1]. It keeps the default x and z and raises the
                // height from 12000 to 15000.
                lCCCamPos = new Vector3(32739.62f, 15000, 80000);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, -8, 0);
                lCCViewFrustum = 18;
                lCCStatus = 2;
            }
        }
        else if (distance == 1600)
        {
            if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
            {
                lCCSpecialCam = true;
                lCCCenterPos = true;
                lCCCamPos = new Vector3(-32000, 3000, -15400);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 20;
                lCCStatus = 1;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1] + 5000)
            {
                // This window runs from gRacFirstDistance[1] up to, but not including, 5000 past
                // it. With gRacFirstDistance[1] at 20000, it covers positions 20000 to just below
                // 25000, with the default camera position set at the top of the method.
                lCCSpecialCam = true;
                lCCDistance = 3700;
                lCCAdj = new Vector3(2, -20, 0);
                lCCViewFrustum = 25;
                lCCStatus = 2;
            }
        }
        else if (distance == 1800)
        {
            if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
            {
                lCCSpecialCam = true;
                lCCCenterPos = true;
                // From 1600 up, the fixed point always has x -32000 and z -15400, and only the
                // height changes with the race length.
                lCCCamPos = new Vector3(-32000, 4500, -15400);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 20;
                lCCStatus = 1;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1] + 5000)
            {
                lCCSpecialCam = true;
                lCCDistance = 3700;
                lCCAdj = new Vector3(2, -20, 0);
                lCCViewFrustum = 25;
                // In 1800, 2000, 2100 and 2400 races, this second start shot keeps status 1, while
                // the 1400 and 1600 races use 2.
                lCCStatus = 1;
            }
        }
        else if (distance == 2000)
        {
            if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
            {
                lCCSpecialCam = true;
                lCCCenterPos = true;
                lCCCamPos = new Vector3(-32000, 6000, -15400);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 20;
                lCCStatus = 1;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1] + 5000)
            {
                lCCSpecialCam = true;
                lCCDistance = 3700;
                lCCAdj = new Vector3(2, -20, 0);
                lCCViewFrustum = 25;
                lCCStatus = 1;
            }
        }
        else if (distance == 2100)
        {
            if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
            {
                lCCSpecialCam = true;
                lCCCenterPos = true;
                lCCCamPos = new Vector3(-32000, 7000, -15400);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 20;
                lCCStatus = 1;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1] + 5000)
            {
                lCCSpecialCam = true;
                lCCDistance = 3700;
                lCCAdj = new Vector3(2, -20, 0);
                lCCViewFrustum = 25;
                lCCStatus = 1;
            }
        }
        else if (distance == 2400)
        {
            if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1])
            {
                lCCSpecialCam = true;
                lCCCenterPos = true;
                lCCCamPos = new Vector3(-32000, 10000, -15400);
                lCCDistance = 3500;
                lCCAdj = new Vector3(0, 0, 0);
                lCCViewFrustum = 20;
                lCCStatus = 1;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacFirstDistance[1] + 5000)
            {
                lCCSpecialCam = true;
                lCCDistance = 3700;
                lCCAdj = new Vector3(2, -20, 0);
                lCCViewFrustum = 25;
                lCCStatus = 1;
            }
        }

        // This is a first-match chain with rising thresholds. Each boundary comes from a
        // gRacLastDistance mark minus a margin, for example gRacLastDistance[9] - 5000. Changing
        // the order would hide narrower windows behind wider ones.
        if (!lCCSpecialCam)
        {
            if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[10] - 10000)
            {
                // With gRacLastDistance[10] at 200000, this first window takes every position up
                // to 190000. It has no lower bound, so it also catches horses just after the start
                // shots end and, for race lengths without start shots, from position 0.
                Debug.Log("RunV.gRacLastDistance[11]");
                lCCDistance = 3700;
                lCCAdj = new Vector3(2, -20, 0);
                lCCViewFrustum = 25;
                lCCSecond = 3;
                lCCStatus = 22;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[9] - 5000)
            {
                // The margin shrinks from mark to mark: 10000 before gRacLastDistance[10], 5000
                // before [9] and none at [8]. With [10] at 200000 and [9] at 210000, status 23
                // covers positions above 190000 up to 205000.
                Debug.Log("RunV.gRacLastDistance[9]");
                lCCDistance = 3200;
                lCCAdj = new Vector3(2, -10, 0);
                lCCViewFrustum = 22;
                lCCSecond = 3;
                lCCStatus = 23;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[8])
            {
                // The bound is the gRacLastDistance[8] mark itself, inclusive. The next test jumps
                // to gRacLastDistance[5], and no branch in this chain reads [7] or [6].
                Debug.Log("RunV.gRacLastDistance[8]");
                lCCDistance = 3000;
                lCCAdj = new Vector3(0, 8, 0);
                lCCViewFrustum = 18;
                lCCSecond = 4;
                lCCStatus = 24;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[5] - 5000)
            {
                // The strict less-than and the 5000 margin mean that a position at
                // gRacLastDistance[5] minus 5000 or beyond goes to status 27.
                Debug.Log("RunV.gRacLastDistance[5]");
                lCCDistance = 3000;
                lCCAdj = new Vector3(-2, 5, 0);
                lCCViewFrustum = 15;
                lCCSecond = 3;
                lCCStatus = 26;
                // lLast400 alone decides whether the hold time becomes 0.
                if (lLast400)
                {
                    lCCSecond = 0;
                }
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] < RunV.gRacLastDistance[2])
            {
                // Status 27 runs up to gRacLastDistance[2], exclusive. Like status 26, it drops
                // the hold time to 0 when lLast400 is set.
                lCCDistance = 3500;
                lCCAdj = new Vector3(2, 14, 0);
                lCCViewFrustum = 25;
                lCCSecond = 3;
                lCCStatus = 27;
                if (lLast400)
                {
                    lCCSecond = 0;
                }
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacLastDistance[1] + 5000)
            {
                // This window covers positions from gRacLastDistance[2] up to 5000 past
                // gRacLastDistance[1], inclusive. With gRacLastDistance[1] at 150000, the bound is
                // 155000.
                lCCDistance = 3500;
                lCCAdj = new Vector3(2, 10, 0);
                lCCViewFrustum = 25;
                // In gRacMode 2, the current values are copied in at once, so this shot takes
                // effect immediately instead of being reached later.
                if (RunV.gRacMode == 2)
                {
                    lCCCurDistance = lCCDistance;
                    lCCCurAdj = lCCAdj;
                    lCCCurViewFrustum = lCCViewFrustum;
                }

                // The hold time and status are set after the gRacMode 2 copy, so they are not
                // copied into the lCCCur fields.
                lCCSecond = 3;
                lCCStatus = 29;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] <= RunV.gRacDistance * 100)
            {
                // A 1600 race ends this window at 160000, inclusive. Offset x 2 matches the stop
                // branch below, so the offset does not jump when the camera stops.
                lCCDistance = 3500;
                lCCAdj = new Vector3(2, 0, 0);
                lCCViewFrustum = 25;
                lCCSecond = 2;
                lCCStatus = 30;
            }
            else if (RunV.gRacRunHor[lCCHorSortNo] >= RunV.gRacDistance * 100)
            {
                // A start shot that moves lCCCamPos also sets lCCSpecialCam, which skips this
                // chain. So whenever this branch runs, lCCCamPos still holds the default, and
                // lCCOldPos.x and lCCOldLookAt.x become 32739.62.
                lCCCamStop = true;
                lCCAdj = new Vector3(2, 0, 0);
                lCCCurAdj = lCCAdj;
                lCCOldPos.x = lCCCamPos.x;
                lCCOldLookAt.x = lCCOldPos.x;
                // The stopped frame uses field of view 25 here, against 30 in both
                // getViewerCam_Churchill stop branches.
                lCCCurViewFrustum = 25;
                lCCStatus = 31;
                lCCSecond = 0;
            }
        }
    }
}
