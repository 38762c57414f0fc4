/*
 * Sets up RunV for a single-player race and provides a rank helper and the standard-time table.
 * StartSinglePlayRun stores the race settings, gets gRacStandTime from getRacStandTime and
 * gRacLastTime from RunF, then handles each runner from 1 to RunV.gNoofRacingHorse. For each
 * runner it lets RunF.getComputerHorse fill defaults before copying horse, jockey and silks data
 * from RaceF and JockeyF. SortHorseChance ranks one runner against the rest from the MaxSpeed and
 * TopPower values that loop copies, so it reads this race's data only after setup has run.
 * getRacStandTime picks a fixed time string by surface, distance and class and converts it with
 * PubF.TimeToNumber.
 */
using System;
using UnityEngine;

public partial class MainF : MonoBehaviour
{

    /// <summary>
    /// Fills the RunV race state for one single-player race. The race settings come first, then one
    /// pass per runner copies data from RaceF. Runner indices are 1-based, running from 1 to
    /// RunV.gNoofRacingHorse, so the arrays need that upper bound as a valid index.
    /// </summary>
    public static void StartSinglePlayRun(
    int lInt,
    int lClass,
    int lDistance,
    int lLand,
    int lSeries)
    {
        int h = 0;
        // gFinishWait18 is cleared at the start of setup, so a true value from an earlier race
        // does not carry into this one.
        RunV.gFinishWait18 = false;
        // lInt is kept as gRacINT and also decides gRacType further down.
        RunV.gRacINT = lInt;
        RunV.gRacClass = lClass;
        // Later code reads this value back. getRacStandTime takes it as a float and cuts it to
        // int, and getComputerHorse receives it through an explicit int cast, so a whole-number
        // lDistance passes through unchanged.
        RunV.gRacDistance = lDistance;
        // gRacLand is read by getViewerCam_Churchill, which frames only 7 and 8, and by
        // getRacStandTime, which has tables for 1, 2 and 3 and a default for the rest. So lLand 7
        // gives the case 7 camera and the default stand-time table.
        RunV.gRacLand = lLand;
        RunV.gRacSeries = lSeries;
        // A single-player race starts with fast record 0 and group 0, and this method sets them to
        // nothing else.
        RunV.gRacFastRecord = 0;
        RunV.gRacGroup = 0;

        // Weather has to be set before gRacLastTime, because getRacLastTime reads
        // RunV.gRacWeather.
        RunV.gRacWeather = RaceF.gRaceWeather;

        // Class, distance and land are read back from RunV, so the four assignments above must
        // happen before this call.
        RunV.gRacStandTime = getRacStandTime(RunV.gRacClass, RunV.gRacDistance, RunV.gRacLand);
        RunV.gRacLastTime = RunF.getRacLastTime(RunV.gRacDistance, RunV.gRacWeather);

        // gRacType is 1 only when lInt is exactly 1. Any other value, negatives included, gives 0.
        if (RunV.gRacINT == 1)
        {
            RunV.gRacType = 1;
        }
        else
        {
            RunV.gRacType = 0;
        }

        // Called after the distance is stored and before the runner loop, which calls
        // getComputerHorse and getDefaultMaxPower with the same distance.
        RunF.PrepareDistance();

        // Stays 0 when no runner's user id matches PubF.gUserID, so 0 means the player controls no
        // horse. When more than one runner matches, the last one wins.
        RunV.gRacUserControlHorse = 0;

        // ---- Computer Horse Setting
        for (h = 1; h <= RunV.gNoofRacingHorse; h++)
        {
            // Runs first for each runner, and every assignment below then overwrites the RunV
            // fields it sets. Move any per-runner assignment ahead of this call and it may be
            // overwritten.
            RunF.getComputerHorse(
                h, RunV.gRacClass, (int)RunV.gRacDistance
            );

            if (RaceF.gRAC_USR_ID[h] == PubF.gUserID)
            {
                RunV.gRacUserControlHorse = h;
            }
            // The jockey id is used as an index into the JockeyF arrays, so each RaceF.gRAC_JOC_ID
            // entry must be a valid index into all of them.
            RunV.gRacUserJockeyID[h] = RaceF.gRAC_JOC_ID[h];
            RunV.gRacUserJockeyName[h] = JockeyF.gJOCName[RaceF.gRAC_JOC_ID[h]];
            RunV.gRacUserJockeyGrade[h] = JockeyF.gJOCGrade[RaceF.gRAC_JOC_ID[h]];
            // The four running-method values map one for one from gJOCRunningMethod1 to 4 into RM1
            // to RM4, all read at the same jockey index.
            RunV.gRacUserJockeyRM1[h] = JockeyF.gJOCRunningMethod1[RaceF.gRAC_JOC_ID[h]];
            RunV.gRacUserJockeyRM2[h] = JockeyF.gJOCRunningMethod2[RaceF.gRAC_JOC_ID[h]];
            RunV.gRacUserJockeyRM3[h] = JockeyF.gJOCRunningMethod3[RaceF.gRAC_JOC_ID[h]];
            RunV.gRacUserJockeyRM4[h] = JockeyF.gJOCRunningMethod4[RaceF.gRAC_JOC_ID[h]];

            // Every runner starts under computer control, the player's horse included. The view
            // flag is reset on each pass, with the same result as resetting it once.
            RunV.gRacComputerControl[h] = true;
            RunV.gRacControlView = false;
            // The draw number is copied as given, and this loop does not reorder runners by draw.
            // Index h keeps following the order of the RaceF entries.
            RunV.gRacRunStandNo[h] = RaceF.gRAC_DrawNo[h];
            // The user id is stored per runner here, in addition to being compared with
            // PubF.gUserID above to pick gRacUserControlHorse.
            RunV.gRacUserID[h] = RaceF.gRAC_USR_ID[h];
            RunV.gRacUserName[h] = RaceF.gRAC_USR_Name[h];
            // The appearance fields HR through HL, HLColor and Point are copied one to one from
            // the matching RaceF arrays at the same index.
            RunV.gRacHORHR[h] = RaceF.gRAC_HOR_HR[h];
            RunV.gRacHORHair[h] = RaceF.gRAC_HOR_Hair[h];
            RunV.gRacHORHA[h] = RaceF.gRAC_HOR_HA[h];
            RunV.gRacHORHB[h] = RaceF.gRAC_HOR_HB[h];
            RunV.gRacHORHC[h] = RaceF.gRAC_HOR_HC[h];
            RunV.gRacHORHD[h] = RaceF.gRAC_HOR_HD[h];
            RunV.gRacHORHE[h] = RaceF.gRAC_HOR_HE[h];
            RunV.gRacHORHF[h] = RaceF.gRAC_HOR_HF[h];
            RunV.gRacHORHG[h] = RaceF.gRAC_HOR_HG[h];
            RunV.gRacHORHH[h] = RaceF.gRAC_HOR_HH[h];
            RunV.gRacHORHI[h] = RaceF.gRAC_HOR_HI[h];
            RunV.gRacHORHJ[h] = RaceF.gRAC_HOR_HJ[h];
            RunV.gRacHORHK[h] = RaceF.gRAC_HOR_HK[h];
            RunV.gRacHORHL[h] = RaceF.gRAC_HOR_HL[h];
            RunV.gRacHORHLColor[h] = RaceF.gRAC_HOR_HLColor[h];
            RunV.gRacHORPoint[h] = RaceF.gRAC_HOR_Point[h];

            // The body, sleeve and cap each carry a style and three colours, numbered 0 to 2,
            // copied index for index.
            RunV.gRacUserBodyStyle[h] = RaceF.gRAC_USR_BodyStyle[h];
            RunV.gRacUserBodyColour0[h] = RaceF.gRAC_USR_BodyColour0[h];
            RunV.gRacUserBodyColour1[h] = RaceF.gRAC_USR_BodyColour1[h];
            RunV.gRacUserBodyColour2[h] = RaceF.gRAC_USR_BodyColour2[h];
            RunV.gRacUserSleeveStyle[h] = RaceF.gRAC_USR_SleeveStyle[h];
            RunV.gRacUserSleeveColour0[h] = RaceF.gRAC_USR_SleeveColour0[h];
            RunV.gRacUserSleeveColour1[h] = RaceF.gRAC_USR_SleeveColour1[h];
            RunV.gRacUserSleeveColour2[h] = RaceF.gRAC_USR_SleeveColour2[h];
            RunV.gRacUserCapStyle[h] = RaceF.gRAC_USR_CapStyle[h];
            RunV.gRacUserCapColour0[h] = RaceF.gRAC_USR_CapColour0[h];
            RunV.gRacUserCapColour1[h] = RaceF.gRAC_USR_CapColour1[h];
            RunV.gRacUserCapColour2[h] = RaceF.gRAC_USR_CapColour2[h];

            // The B fields and gRacRunTopPower start as copies of the base values. TopSpeed is a
            // string parsed with PubF.Val and cut to int, so a value of "87.6" gives 87.
            RunV.gRacHORMaxSpeed[h] = RaceF.gRAC_HOR_MaxSpeed[h];
            RunV.gRacHORBMaxSpeed[h] = RunV.gRacHORMaxSpeed[h];
            RunV.gRacHORTopPower[h] = (int)PubF.Val(RaceF.gRAC_HOR_TopSpeed[h]);
            RunV.gRacHORBTopPower[h] = RunV.gRacHORTopPower[h];
            // gRacRunTopPower is a third copy of the parsed value. With a TopSpeed of "87.6",
            // gRacHORTopPower, gRacHORBTopPower and gRacRunTopPower all hold 87.
            RunV.gRacRunTopPower[h] = RunV.gRacHORTopPower[h];
            // Starting, control, turn-round and age values come straight from RaceF with no
            // conversion.
            RunV.gRacHORStarting[h] = RaceF.gRAC_HOR_Starting[h];
            RunV.gRacHORControl[h] = RaceF.gRAC_HOR_Control[h];
            RunV.gRacHORTurnRound[h] = RaceF.gRAC_HOR_TurnRound[h];
            RunV.gRacHORAge[h] = RaceF.gRAC_HOR_Age[h];
            // Race count, G2, G3 and Foot are reset to zero rather than copied. Only G1 comes from
            // RaceF.
            RunV.gRacHORNoofRace[h] = 0;
            // Both weight arrays, gRAC_HOR_Weight and gRAC_HOR_WT, are copied separately, each
            // into its own RunV array.
            RunV.gRacHORWeight[h] = RaceF.gRAC_HOR_Weight[h];
            RunV.gRacHORWT[h] = RaceF.gRAC_HOR_WT[h];
            RunV.gRacHORDistance[h] = RaceF.gRAC_HOR_Distance[h];
            RunV.gRacHORG1[h] = RaceF.gRAC_HOR_G1[h];
            RunV.gRacHORG2[h] = 0;
            RunV.gRacHORG3[h] = 0;
            // The surface preference values for green, dirt and rain are copied as given.
            RunV.gRacHORGreen[h] = RaceF.gRAC_HOR_Green[h];
            RunV.gRacHORDirt[h] = RaceF.gRAC_HOR_Dirt[h];
            RunV.gRacHORRain[h] = RaceF.gRAC_HOR_Rain[h];

            // The horse name is copied unchanged.
            RunV.gRacHORName[h] = RaceF.gRAC_HOR_Name[h];

            // Only the first character of the running-method string is parsed. For example, "3xyz"
            // gives 3. What Val returns for an empty or non-numeric string decides the value here.
            RunV.gRacHORRunningMethod[h] = (int)PubF.Val(PubF.Left(RaceF.gRAC_HOR_RunningMethod[h], 1));
            RunV.gRacHORFoot[h] = 0;
            // RMPos is copied as given, while RunningMethod above is reduced to the number in its
            // first character.
            RunV.gRacHORRMPos[h] = RaceF.gRAC_HOR_RMPos[h];
            // The max power depends only on distance, so every runner gets the same starting
            // value.
            RunV.gRacHORMaxPower[h] = RunF.getDefaultMaxPower(RunV.gRacDistance);

        }
    }

    /// <summary>
    /// Returns 1-based rank of lHorseNo by MaxSpeed plus TopPower/10, using integer division. Each
    /// rival with a strictly higher score adds one, so ties share the better rank. For example,
    /// with scores 100, 105 and 100, horse 1 and horse 3 both rank 2. The horse itself is skipped,
    /// so with one runner the rank is 1.
    /// </summary>
    public static int SortHorseChance(int lHorseNo)
    {
        int i = 0;
        int k = 0;

        // The rank starts at 1 and each stronger rival moves it down one place. When lHorseNo is a
        // valid runner, the result therefore lies between 1 and gNoofRacingHorse.
        i = 1;

        // When gNoofRacingHorse is 0 or less, the loop body never runs and the result is 1.
        for (k = 1; k <= RunV.gNoofRacingHorse; k++)
        {

            // lHorseNo is only compared by value. If it lies outside 1 to gNoofRacingHorse, no
            // rival is skipped, but the arrays are still read at lHorseNo.
            if (lHorseNo != k)
            {
                // TopPower/10 truncates, so 95 and 99 both add 9. Small TopPower differences do
                // not change the rank.
                if (RunV.gRacHORMaxSpeed[lHorseNo]
                    + RunV.gRacHORTopPower[lHorseNo] / 10 < RunV.gRacHORMaxSpeed[k]
                    + RunV.gRacHORTopPower[k] / 10)
                {
                    // Horse 1 with MaxSpeed 90 and TopPower 95 scores 90 + 9 = 99. A rival with 95
                    // and 45 also scores 99 and adds nothing, while one with 92 and 80 scores 100
                    // and adds one.
                    i++;
                }
            }
        }

        // Only the count is returned. The rivals' scores are not kept, so each call repeats the
        // full pass over all runners.
        return i;
    }

    /// <summary>
    /// Returns the standard finishing time for a race as the number PubF.TimeToNumber gives for a
    /// fixed "mm:ss:ff.f" string, chosen by surface (lLand), distance and class. Distance is cut to
    /// int before matching, so 1199.9 falls to no case. When the surface and distance match but the
    /// class does not, TimeToNumber is called with an empty string. When the distance has no case
    /// at all, the result stays 0.
    /// </summary>
    public static long getRacStandTime(int lClass, float lDistance, int lLand)
    {
        // vTime reaches TimeToNumber only inside a matched distance case, right after the class
        // switch has set it. Its starting value is never converted.
        string vTime = string.Empty;
        // The result stays at 0 unless a distance case matches, because only those cases write it.
        long __getRacStandTime = 0;

        // Surfaces 1, 2 and 3 each have their own distance set. Every other lLand value, 0
        // included, uses the default table, which has the widest range of distances, from 1000 to
        // 2500.
        switch (lLand)
        {
            // Surface 1 has cases for 1000, 1200, 1400, 1600, 1800, 2000, 2200 and 2400. A 1650
            // race on surface 1 therefore returns 0, even though other tables have a 1650 case.
            case 1:

                // The same int cast picks the distance in every surface table, so the match is
                // always on the whole-number part.
                switch ((int)lDistance)
                {
                    case 1000:

                        switch (lClass)
                        {
                            // Classes 8 and 9 share the fastest time in every table. Times then
                            // get slower in the order 7, 6, 1, 2, 3, 4, 0, 5, so the class number
                            // does not sort the times. Keep that order when adding a row.
                            case 8: case 9: vTime = "00:57:20.0"; break;
                            case 7: vTime = "00:58:40.0"; break;
                            case 6: vTime = "00:59:00.0"; break;
                            case 1: vTime = "00:59:30.0"; break;
                            case 2: vTime = "01:00:00.0"; break;
                            case 3: vTime = "01:00:30.0"; break;
                            case 4: vTime = "01:01:00.0"; break;
                            case 0: vTime = "01:02:00.0"; break;
                            case 5: vTime = "01:03:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        // In this case the result of TimeToNumber goes straight to the long. Some
                        // other cases first cast it to int, so a value beyond the int range would
                        // be handled differently depending on which case was hit.
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                    case 1200:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:10:00.0"; break;
                            case 7: vTime = "01:11:20.0"; break;
                            case 6: vTime = "01:11:40.0"; break;
                            case 1: vTime = "01:12:30.0"; break;
                            case 2: vTime = "01:13:00.0"; break;
                            case 3: vTime = "01:13:30.0"; break;
                            case 4: vTime = "01:15:00.0"; break;
                            case 0: vTime = "01:15:50.0"; break;
                            case 5: vTime = "01:16:30.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    case 1400:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:24:00.0"; break;
                            case 7: vTime = "01:24:30.0"; break;
                            case 6: vTime = "01:25:00.0"; break;
                            case 1: vTime = "01:25:50.0"; break;
                            case 2: vTime = "01:26:50.0"; break;
                            case 3: vTime = "01:27:50.0"; break;
                            case 4: vTime = "01:28:00.0"; break;
                            case 0: vTime = "01:29:00.0"; break;
                            case 5: vTime = "01:30:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    case 1600:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:37:00.0"; break;
                            case 7: vTime = "01:37:40.0"; break;
                            case 6: vTime = "01:38:20.0"; break;
                            case 1: vTime = "01:39:00.0"; break;
                            case 2: vTime = "01:40:00.0"; break;
                            case 3: vTime = "01:41:10.0"; break;
                            case 4: vTime = "01:42:30.0"; break;
                            case 0: vTime = "01:43:50.0"; break;
                            case 5: vTime = "01:44:50.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                    // From 1800 upward there is no class 0 row, so class 0 at these distances
                    // takes the default branch and passes an empty string to TimeToNumber.
                    case 1800:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:49:00.0"; break;
                            case 7: vTime = "01:50:00.0"; break;
                            case 6: vTime = "01:51:00.0"; break;
                            case 1: vTime = "01:52:20.0"; break;
                            case 2: vTime = "01:53:40.0"; break;
                            case 3: vTime = "01:55:00.0"; break;
                            case 4: vTime = "01:56:40.0"; break;
                            case 5: vTime = "01:58:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    case 2000:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:03:40.0"; break;
                            case 7: vTime = "02:04:40.0"; break;
                            // Several entries here have a middle field of 60, 70 or 80, such as
                            // "02:05:60.0". How they turn into numbers depends entirely on
                            // PubF.TimeToNumber, so compare any new entry with these as they
                            // stand.
                            case 6: vTime = "02:05:60.0"; break;
                            case 1: vTime = "02:06:80.0"; break;
                            case 2: vTime = "02:07:70.0"; break;
                            case 3: vTime = "02:09:00.0"; break;
                            case 4: vTime = "02:11:40.0"; break;
                            case 5: vTime = "02:13:80.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                    case 2200:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:16:40.0"; break;
                            case 7: vTime = "02:17:40.0"; break;
                            case 6: vTime = "02:18:60.0"; break;
                            case 1: vTime = "02:19:80.0"; break;
                            case 2: vTime = "02:20:70.0"; break;
                            case 3: vTime = "02:22:00.0"; break;
                            case 4: vTime = "02:24:40.0"; break;
                            case 5: vTime = "02:26:80.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                    // 2400 is the longest distance on surface 1. Only the default table has a 2500
                    // case, so a 2500 race on surface 1 returns 0.
                    case 2400:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:28:80.0"; break;
                            case 7: vTime = "02:29:80.0"; break;
                            case 6: vTime = "02:30:00.0"; break;
                            case 1: vTime = "02:31:00.0"; break;
                            case 2: vTime = "02:32:00.0"; break;
                            case 3: vTime = "02:34:00.0"; break;
                            case 4: vTime = "02:36:00.0"; break;
                            case 5: vTime = "02:41:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                }

                break;

            // Surface 2 has its own 1000 and 1200 times, which are slower than surface 1 at 1000.
            // It also uses 1650 where surface 1 uses 1600. The 1200 table here has no class 5, so
            // class 5 returns the empty-string result.
            case 2:


                // Surface 2 covers only 1000, 1200, 1650 and 1800. A 1600, 2000 or 2400 race on
                // this surface returns 0.
                switch ((int)lDistance)
                {
                    case 1000:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:11:00.0"; break;
                            case 7: vTime = "01:12:20.0"; break;
                            case 6: vTime = "01:12:40.0"; break;
                            case 1: vTime = "01:13:30.0"; break;
                            case 2: vTime = "01:14:00.0"; break;
                            case 3: vTime = "01:14:30.0"; break;
                            case 4: vTime = "01:16:00.0"; break;
                            case 0: vTime = "01:16:50.0"; break;
                            case 5: vTime = "01:17:30.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        // On this surface both short distances cast the converted value to int
                        // before storing it, while 1650 and 1800 store it without the cast.
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;


                    case 1200:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:11:80.0"; break;
                            case 7: vTime = "01:12:80.0"; break;
                            case 6: vTime = "01:13:00.0"; break;
                            case 1: vTime = "01:14:30.0"; break;
                            case 2: vTime = "01:15:00.0"; break;
                            case 3: vTime = "01:15:20.0"; break;
                            case 4: vTime = "01:16:40.0"; break;
                            case 0: vTime = "01:17:70.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    // The 1650 rows are identical on surfaces 2 and 3 and in the default table.
                    // Change all three together if they are to stay equal.
                    case 1650:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:39:00.0"; break;
                            case 7: vTime = "01:39:40.0"; break;
                            case 6: vTime = "01:40:20.0"; break;
                            case 1: vTime = "01:41:00.0"; break;
                            case 2: vTime = "01:42:00.0"; break;
                            case 3: vTime = "01:43:10.0"; break;
                            case 4: vTime = "01:44:30.0"; break;
                            case 0: vTime = "01:45:50.0"; break;
                            case 5: vTime = "01:46:50.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    case 1800:

                        // This 1800 table matches the surface 1 and default 1800 tables row for
                        // row. Like them, it has no class 0 row, so class 0 passes an empty string
                        // to TimeToNumber.
                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:49:00.0"; break;
                            case 7: vTime = "01:50:00.0"; break;
                            case 6: vTime = "01:51:00.0"; break;
                            case 1: vTime = "01:52:20.0"; break;
                            case 2: vTime = "01:53:40.0"; break;
                            case 3: vTime = "01:55:00.0"; break;
                            case 4: vTime = "01:56:40.0"; break;
                            case 5: vTime = "01:58:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                }

                break;


            // Surface 3 starts at 1200 and stops at 2000. A 1000 or 2400 race on this surface
            // returns 0.
            case 3:

                // Besides 1000 and 2400, the 1400 and 1600 race lengths have no case on surface 3
                // and return 0.
                switch ((int)lDistance)
                {
                    case 1200:

                        switch (lClass)
                        {
                            // From class 7 down, each 1200 row here is one less in the middle
                            // field than in the surface 1 table, for example "01:10:20.0" against
                            // "01:11:20.0" for class 7. Classes 8 and 9 match at "01:10:00.0".
                            case 8: case 9: vTime = "01:10:00.0"; break;
                            case 7: vTime = "01:10:20.0"; break;
                            case 6: vTime = "01:10:40.0"; break;
                            case 1: vTime = "01:11:30.0"; break;
                            case 2: vTime = "01:12:00.0"; break;
                            case 3: vTime = "01:12:30.0"; break;
                            case 4: vTime = "01:14:00.0"; break;
                            case 0: vTime = "01:14:50.0"; break;
                            case 5: vTime = "01:15:30.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;


                    case 1650:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:39:00.0"; break;
                            case 7: vTime = "01:39:40.0"; break;
                            case 6: vTime = "01:40:20.0"; break;
                            case 1: vTime = "01:41:00.0"; break;
                            case 2: vTime = "01:42:00.0"; break;
                            case 3: vTime = "01:43:10.0"; break;
                            case 4: vTime = "01:44:30.0"; break;
                            case 0: vTime = "01:45:50.0"; break;
                            case 5: vTime = "01:46:50.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    case 1800:

                        switch (lClass)
                        {
                            // Every row of this 1800 table is one higher in the middle field than
                            // the other 1800 tables, for example "01:50:00.0" against "01:49:00.0"
                            // for classes 8 and 9. There is no class 0 row.
                            case 8: case 9: vTime = "01:50:00.0"; break;
                            case 7: vTime = "01:51:00.0"; break;
                            case 6: vTime = "01:52:00.0"; break;
                            case 1: vTime = "01:53:20.0"; break;
                            case 2: vTime = "01:54:40.0"; break;
                            case 3: vTime = "01:56:00.0"; break;
                            case 4: vTime = "01:57:40.0"; break;
                            case 5: vTime = "01:59:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    case 2000:

                        switch (lClass)
                        {
                            // Against the default 2000 table, most rows here are two higher in the
                            // middle field, for example "02:05:40.0" against "02:03:40.0". The
                            // class 3 row is only one higher, "02:10:00.0" against "02:09:00.0".
                            case 8: case 9: vTime = "02:05:40.0"; break;
                            case 7: vTime = "02:06:40.0"; break;
                            case 6: vTime = "02:07:60.0"; break;
                            case 1: vTime = "02:08:80.0"; break;
                            case 2: vTime = "02:09:70.0"; break;
                            case 3: vTime = "02:10:00.0"; break;
                            case 4: vTime = "02:13:40.0"; break;
                            case 5: vTime = "02:15:80.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime =  PubF.TimeToNumber(vTime);
                        break;

                }

                break;


            // This table matches surface 1 for the distances they share, except at 1600, where it
            // is six seconds faster in the whole-minute field. It also adds the odd hundreds and
            // 1650.
            default:

                // The cast makes 1650.7 match the 1650 case here. Any lLand value other than 1, 2
                // or 3 reaches this table, including negative values.
                switch ((int)lDistance)
                {
                    case 1000:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "00:57:20.0"; break;
                            case 7: vTime = "00:58:40.0"; break;
                            case 6: vTime = "00:59:00.0"; break;
                            case 1: vTime = "00:59:30.0"; break;
                            case 2: vTime = "01:00:00.0"; break;
                            case 3: vTime = "01:00:30.0"; break;
                            case 4: vTime = "01:01:00.0"; break;
                            case 0: vTime = "01:02:00.0"; break;
                            case 5: vTime = "01:03:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;


                    // The odd hundreds 1100, 1300, 1900 and 2100 have cases only in this table. A
                    // race of one of these lengths with lLand 1, 2 or 3 returns 0.
                    case 1100:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:05:00.0"; break;
                            case 7: vTime = "01:06:20.0"; break;
                            case 6: vTime = "01:06:40.0"; break;
                            case 1: vTime = "01:07:30.0"; break;
                            case 2: vTime = "01:08:00.0"; break;
                            case 3: vTime = "01:08:30.0"; break;
                            case 4: vTime = "01:10:00.0"; break;
                            case 0: vTime = "01:10:50.0"; break;
                            case 5: vTime = "01:11:30.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    case 1200:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:10:00.0"; break;
                            case 7: vTime = "01:11:20.0"; break;
                            case 6: vTime = "01:11:40.0"; break;
                            case 1: vTime = "01:12:30.0"; break;
                            case 2: vTime = "01:13:00.0"; break;
                            case 3: vTime = "01:13:30.0"; break;
                            case 4: vTime = "01:15:00.0"; break;
                            case 0: vTime = "01:15:50.0"; break;
                            case 5: vTime = "01:16:30.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    case 1300:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:18:00.0"; break;
                            case 7: vTime = "01:18:30.0"; break;
                            case 6: vTime = "01:19:00.0"; break;
                            case 1: vTime = "01:19:50.0"; break;
                            case 2: vTime = "01:20:50.0"; break;
                            case 3: vTime = "01:21:50.0"; break;
                            case 4: vTime = "01:22:00.0"; break;
                            case 0: vTime = "01:23:00.0"; break;
                            case 5: vTime = "01:24:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;


                    case 1400:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:24:00.0"; break;
                            case 7: vTime = "01:24:30.0"; break;
                            case 6: vTime = "01:25:00.0"; break;
                            case 1: vTime = "01:25:50.0"; break;
                            case 2: vTime = "01:26:50.0"; break;
                            case 3: vTime = "01:27:50.0"; break;
                            case 4: vTime = "01:28:00.0"; break;
                            case 0: vTime = "01:29:00.0"; break;
                            case 5: vTime = "01:30:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    case 1600:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:31:00.0"; break;
                            case 7: vTime = "01:31:40.0"; break;
                            case 6: vTime = "01:32:20.0"; break;
                            case 1: vTime = "01:33:00.0"; break;
                            case 2: vTime = "01:34:00.0"; break;
                            case 3: vTime = "01:35:10.0"; break;
                            case 4: vTime = "01:36:30.0"; break;
                            case 0: vTime = "01:37:50.0"; break;
                            case 5: vTime = "01:38:50.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    case 1650:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:39:00.0"; break;
                            case 7: vTime = "01:39:40.0"; break;
                            case 6: vTime = "01:40:20.0"; break;
                            case 1: vTime = "01:41:00.0"; break;
                            case 2: vTime = "01:42:00.0"; break;
                            case 3: vTime = "01:43:10.0"; break;
                            case 4: vTime = "01:44:30.0"; break;
                            case 0: vTime = "01:45:50.0"; break;
                            case 5: vTime = "01:46:50.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    case 1800:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:49:00.0"; break;
                            case 7: vTime = "01:50:00.0"; break;
                            case 6: vTime = "01:51:00.0"; break;
                            case 1: vTime = "01:52:20.0"; break;
                            case 2: vTime = "01:53:40.0"; break;
                            case 3: vTime = "01:55:00.0"; break;
                            case 4: vTime = "01:56:40.0"; break;
                            case 5: vTime = "01:58:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    // As at 1800, the default tables from 1900 up have no class 0 row, so class 0
                    // gets the empty-string result at these lengths.
                    case 1900:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "01:57:00.0"; break;
                            case 7: vTime = "01:58:00.0"; break;
                            case 6: vTime = "01:59:00.0"; break;
                            case 1: vTime = "02:00:20.0"; break;
                            case 2: vTime = "02:01:40.0"; break;
                            case 3: vTime = "02:03:00.0"; break;
                            case 4: vTime = "02:05:40.0"; break;
                            case 5: vTime = "02:07:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;

                    case 2000:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:03:40.0"; break;
                            case 7: vTime = "02:04:40.0"; break;
                            case 6: vTime = "02:05:60.0"; break;
                            case 1: vTime = "02:06:80.0"; break;
                            case 2: vTime = "02:07:70.0"; break;
                            case 3: vTime = "02:09:00.0"; break;
                            case 4: vTime = "02:11:40.0"; break;
                            case 5: vTime = "02:13:80.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                    case 2100:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:08:40.0"; break;
                            case 7: vTime = "02:09:40.0"; break;
                            case 6: vTime = "02:10:60.0"; break;
                            case 1: vTime = "02:11:80.0"; break;
                            case 2: vTime = "02:12:70.0"; break;
                            case 3: vTime = "02:14:00.0"; break;
                            case 4: vTime = "02:16:40.0"; break;
                            case 5: vTime = "02:18:80.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = (int)PubF.TimeToNumber(vTime);
                        break;


                    case 2200:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:16:40.0"; break;
                            case 7: vTime = "02:17:40.0"; break;
                            case 6: vTime = "02:18:60.0"; break;
                            case 1: vTime = "02:19:80.0"; break;
                            case 2: vTime = "02:20:70.0"; break;
                            case 3: vTime = "02:22:00.0"; break;
                            case 4: vTime = "02:24:40.0"; break;
                            case 5: vTime = "02:26:80.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                    case 2400:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:28:80.0"; break;
                            case 7: vTime = "02:29:80.0"; break;
                            case 6: vTime = "02:30:00.0"; break;
                            case 1: vTime = "02:31:00.0"; break;
                            case 2: vTime = "02:32:00.0"; break;
                            case 3: vTime = "02:34:00.0"; break;
                            case 4: vTime = "02:36:00.0"; break;
                            case 5: vTime = "02:41:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;

                    // 2500 is the longest distance in any table. A longer race on any surface
                    // returns 0, and class 0 again has no row here.
                    case 2500:

                        switch (lClass)
                        {
                            case 8: case 9: vTime = "02:33:80.0"; break;
                            case 7: vTime = "02:34:80.0"; break;
                            case 6: vTime = "02:35:00.0"; break;
                            case 1: vTime = "02:36:00.0"; break;
                            case 2: vTime = "02:37:00.0"; break;
                            case 3: vTime = "02:38:00.0"; break;
                            case 4: vTime = "02:39:00.0"; break;
                            case 5: vTime = "02:46:00.0"; break;
                            default:
                                vTime = string.Empty; break;
                        }
                        __getRacStandTime = PubF.TimeToNumber(vTime);
                        break;


                }

                break;

        }


        // Callers get 0 back for any surface and distance pair without a case, for example surface
        // 2 with 2000 or surface 1 with 1100. StartSinglePlayRun stores the returned value as it
        // is in RunV.gRacStandTime.
        return __getRacStandTime;

    }


}
