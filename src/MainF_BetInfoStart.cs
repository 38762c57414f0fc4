/*
 * Draws race-screen overlays and prepares the race scene for this partial MainF class.
 * Draw_BetInfo builds a bottom bar from RaceCardF's confirmed-bet credit tables. It draws each
 * horse through Draw_HorseNo and keeps a blink flag in fields that persist across frames.
 * Display_RacTime prints the race clock and split times held in RunV. LoadPrivateTexture fills the
 * texture fields that Draw_BetInfo reads, so it must run first, and only after
 * RunV.gNoofRacingHorse is set. ShatinScr_Start resets run state through RunF.InitRunVariable and
 * RaceF.Prepare_Winner, places the main camera, and sets lighting and rain from the track and
 * weather values.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{
    /// <summary>
    /// Draws one row at y 688 for bets with credits: W, P, Q and PQ sections in that order. Each
    /// section is a tag texture followed by horse badges, with lLeft acting as a running x cursor.
    /// Badges for bets that currently hold a paying position blink, and in Q and PQ those pairs are
    /// drawn first.
    /// </summary>
    public virtual void Draw_BetInfo()
    {
        // lLeft starts 5 px from the left edge. Horse numbers run from 1, so index 0 of the bet
        // arrays is never read here.
        int lLeft = 5, lHorseNo = 0, lHorseNo2 = 0;
        bool lHasBetWin = false, lHasBetPlace = false, lHasBetQ = false, lHasBetPQ = false, lHasBetWrong = false;

        // Runs only in the racing display, outside control view, in mode 1. The horse at
        // RunV.gRacRunSortHor[1] must also have a position above 0 and below
        // RunV.gRacLastDistance[1], so the bar is hidden before the start and after that horse
        // passes that mark.
        if (RunV.gRacStatus == (int)Pub.St.DisplayRacing && !RunV.gRacControlView && RunV.gRacMode == 1 &&
            RunV.gRacRunHor[RunV.gRacRunSortHor[1]] > 0 && RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < RunV.gRacLastDistance[1])
        {
            for (lHorseNo = 1; lHorseNo <= RunV.gNoofRacingHorse; lHorseNo++)
            {
                if (RaceCardF.gBetConfirmWinCredits[lHorseNo] > 0)
                    lHasBetWin = true;
                if (RaceCardF.gBetConfirmPlaceCredits[lHorseNo] > 0)
                    lHasBetPlace = true;
            }

            // Pair tables are read only where the first horse is lower than the second, so each
            // pair is one cell. With 4 horses that is the six cells (1,2), (1,3), (1,4), (2,3),
            // (2,4) and (3,4).
            for (lHorseNo = 1; lHorseNo <= (RunV.gNoofRacingHorse - 1); lHorseNo++)
                for (lHorseNo2 = (lHorseNo + 1); lHorseNo2 <= RunV.gNoofRacingHorse; lHorseNo2++)
                {
                    if (RaceCardF.gBetConfirmQCredits[lHorseNo, lHorseNo2] > 0)
                        lHasBetQ = true;
                    if (RaceCardF.gBetConfirmPQCredits[lHorseNo, lHorseNo2] > 0)
                        lHasBetPQ = true;
                }

            // lShrinkInterval and lShrinkOn are fields, so the blink phase survives between
            // frames. Subtracting 500 instead of zeroing keeps the remainder: 480 plus a 40 frame
            // gives 520, the flag flips, and 20 carries into the next period.
            lShrinkInterval += RunV.gTimeElapsed;
            if (lShrinkInterval >= 500)
            {
                if (lShrinkOn == false)
                    lShrinkOn = true;
                else
                    lShrinkOn = false;

                lShrinkInterval -= 500;
            }

            // The bar background is drawn before any tag so the tags and badges land on top of it.
            // With no bets at all, nothing is drawn.
            if (lHasBetWin || lHasBetPlace || lHasBetQ || lHasBetPQ)
            {
                DrawF.DrawSimpleTexture(TexRB_bottom_bar_960x32, 0, 688, 1280,32);
            }

            if (lHasBetWin)
            {
                // The Win section has no width check because it always starts at x 5.
                DrawF.DrawSimpleTexture(TexRB_bet_tag_W, lLeft, 688);

                // The tag takes 34 px and each badge 32 px. With Win bets on horses 2 and 5, the
                // tag is at 5 and the badges at 39 and 71. lLeft then ends at 103, or 108 after
                // the 5 px gap.
                lLeft += 34;
                for (lHorseNo = 1; lHorseNo <= RunV.gNoofRacingHorse; lHorseNo++)
                {
                    if (RaceCardF.gBetConfirmWinCredits[lHorseNo] > 0)
                    {
                        // The horse at RunV.gRacRunSortHor[1] is drawn only in the on phase, so it
                        // blinks. Its slot is still reserved by the step below, so later badges do
                        // not shift each half period.
                        if (RunV.gRacRunSortHor[1] == lHorseNo)
                        {
                            if (lShrinkOn)
                                Draw_HorseNo(lLeft, 688, lHorseNo, true);
                        }
                        else
                        {
                            Draw_HorseNo(lLeft, 688, lHorseNo, true);
                        }
                        lLeft += 32;
                    }
                }
                lLeft += 5;
            }

            if (lHasBetPlace)
            {
                // A section starts only when its tag would begin at or before x 866. Otherwise the
                // section is skipped, yet the 5 px gap after it is still added.
                if (lLeft <= 866)
                {
                    DrawF.DrawSimpleTexture(TexRB_bet_tag_P, lLeft, 688);

                    lLeft += 34;
                    for (lHorseNo = 1; lHorseNo <= RunV.gNoofRacingHorse; lHorseNo++)
                    {
                        if (RaceCardF.gBetConfirmPlaceCredits[lHorseNo] > 0)
                        {
                            // A Place bet blinks while its horse is any of the first three entries
                            // of RunV.gRacRunSortHor.
                            if (RunV.gRacRunSortHor[1] == lHorseNo || RunV.gRacRunSortHor[2] == lHorseNo || RunV.gRacRunSortHor[3] == lHorseNo)
                            {
                                if (lShrinkOn)
                                    Draw_HorseNo(lLeft, 688, lHorseNo, true);
                            }
                            else
                            {
                                Draw_HorseNo(lLeft, 688, lHorseNo, true);
                            }
                            lLeft += 32;
                            // The right-edge stop is tested after each badge, so the last badge
                            // drawn may begin just past 1220.
                            if (lLeft > 1220)
                                break;
                        }
                    }
                }
                lLeft += 5;
            }

            if (lHasBetQ)
            {
                if (lLeft <= 866)
                {
                    DrawF.DrawSimpleTexture(TexRB_bet_tag_Q, lLeft, 688);

                    lLeft += 34;
                    // Two passes run over the pair table. The first draws only the pair matching
                    // the first two entries of RunV.gRacRunSortHor, in either order, and makes it
                    // blink. The second draws every other pair steadily, which keeps the live pair
                    // at the front of the Q section.
                    for (lHorseNo = 1; lHorseNo <= (RunV.gNoofRacingHorse - 1); lHorseNo++)
                        for (lHorseNo2 = (lHorseNo + 1); lHorseNo2 <= RunV.gNoofRacingHorse; lHorseNo2++)
                        {
                            if (RaceCardF.gBetConfirmQCredits[lHorseNo, lHorseNo2] > 0)
                            {
                                if ((RunV.gRacRunSortHor[1] == lHorseNo && RunV.gRacRunSortHor[2] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[1] == lHorseNo2 && RunV.gRacRunSortHor[2] == lHorseNo))
                                {
                                    if (lShrinkOn)
                                        Draw_HorseNo(lLeft, 688, lHorseNo, true);
                                    // A pair takes 59 px: the second badge sits 24 px after the
                                    // first, and the next pair starts 35 px after that.
                                    lLeft += 24;
                                    if (lShrinkOn)
                                        Draw_HorseNo(lLeft, 688, lHorseNo2, true);
                                    // The cursor advances even in the off phase, so the matched
                                    // pair's space stays fixed while it blinks.
                                    lLeft += 35;
                                }
                                // This break leaves only the loop over the second horse. The outer
                                // loop continues with the next first horse and checks the width
                                // again after its next drawn pair.
                                if (lLeft > 1220)
                                    break;
                            }
                        }

                    for (lHorseNo = 1; lHorseNo <= (RunV.gNoofRacingHorse - 1); lHorseNo++)
                        for (lHorseNo2 = (lHorseNo + 1); lHorseNo2 <= RunV.gNoofRacingHorse; lHorseNo2++)
                        {
                            // This is the same test as in the first pass, inverted by the empty
                            // branch, so no pair is drawn twice. The two tests must stay
                            // identical, or a pair would appear in both passes or in neither.
                            if (RaceCardF.gBetConfirmQCredits[lHorseNo, lHorseNo2] > 0)
                            {
                                if ((RunV.gRacRunSortHor[1] == lHorseNo && RunV.gRacRunSortHor[2] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[1] == lHorseNo2 && RunV.gRacRunSortHor[2] == lHorseNo))
                                {
                                }
                                else
                                {
                                    Draw_HorseNo(lLeft, 688, lHorseNo, true);
                                        
                                    lLeft += 24;
                                    Draw_HorseNo(lLeft, 688, lHorseNo2, true);

                                    lLeft += 35;
                                }

                                if (lLeft > 1220)
                                    break;
                            }
                        }
                }
                lLeft += 5;
            }

            // Place-quinella pays when both horses of the pair are among the top three. The test
            // below lists the first/second, second/third and first/third pairings, each both ways.
            if (lHasBetPQ)
            {
                // PQ uses a wider tag, 42 px against 34 for the others, before its first pair.
                if (lLeft <= 866)
                {
                    DrawF.DrawSimpleTexture(TexRB_bet_tag_PQ, lLeft, 688);

                    lLeft += 42;
                    // As in Q, pairs that currently pay come first and blink. The remaining pairs
                    // are drawn steadily in the second pass below.
                    for (lHorseNo = 1; lHorseNo <= (RunV.gNoofRacingHorse - 1); lHorseNo++)
                        for (lHorseNo2 = (lHorseNo + 1); lHorseNo2 <= RunV.gNoofRacingHorse; lHorseNo2++)
                        {
                            if (RaceCardF.gBetConfirmPQCredits[lHorseNo, lHorseNo2] > 0)
                            {
                                if ((RunV.gRacRunSortHor[1] == lHorseNo && RunV.gRacRunSortHor[2] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[1] == lHorseNo2 && RunV.gRacRunSortHor[2] == lHorseNo) ||
                                    (RunV.gRacRunSortHor[2] == lHorseNo && RunV.gRacRunSortHor[3] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[3] == lHorseNo && RunV.gRacRunSortHor[2] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[1] == lHorseNo && RunV.gRacRunSortHor[3] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[3] == lHorseNo && RunV.gRacRunSortHor[1] == lHorseNo2))
                                {
                                    if (lShrinkOn)
                                        Draw_HorseNo(lLeft, 688, lHorseNo, true);
                                    lLeft += 24;
                                    if (lShrinkOn)
                                        Draw_HorseNo(lLeft, 688, lHorseNo2, true);

                                    lLeft += 35;
                                }

                                if (lLeft > 1220)
                                    break;
                            }
                        }

                    // This six-way test must match the one in the first pass exactly, or a pair
                    // would be drawn twice or skipped.
                    for (lHorseNo = 1; lHorseNo <= (RunV.gNoofRacingHorse - 1); lHorseNo++)
                        for (lHorseNo2 = (lHorseNo + 1); lHorseNo2 <= RunV.gNoofRacingHorse; lHorseNo2++)
                        {
                            if (RaceCardF.gBetConfirmPQCredits[lHorseNo, lHorseNo2] > 0)
                            {
                                if ((RunV.gRacRunSortHor[1] == lHorseNo && RunV.gRacRunSortHor[2] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[1] == lHorseNo2 && RunV.gRacRunSortHor[2] == lHorseNo) ||
                                    (RunV.gRacRunSortHor[2] == lHorseNo && RunV.gRacRunSortHor[3] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[3] == lHorseNo && RunV.gRacRunSortHor[2] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[1] == lHorseNo && RunV.gRacRunSortHor[3] == lHorseNo2) ||
                                    (RunV.gRacRunSortHor[3] == lHorseNo && RunV.gRacRunSortHor[1] == lHorseNo2))
                                {
                                }
                                else
                                {
                                    Draw_HorseNo(lLeft, 688, lHorseNo, true);
                                    lLeft += 24;
                                    Draw_HorseNo(lLeft, 688, lHorseNo2, true);
                                    lLeft += 35;
                                }

                                if (lLeft > 1220)
                                    break;
                            }
                        }
                }
                // lLeft is not read after this point, so this gap matters only if another section
                // follows PQ.
                lLeft += 5;
            }
        }
    }

    /// <summary>
    /// Draws a badge at (lLeft, lTop): the optional ball texture, then the number texture 2 px
    /// right and 1 px up over it. Both RaceCardF tables are indexed directly by horse number, so
    /// lHorseNo must lie within their bounds. Every call in Draw_BetInfo passes true.
    /// </summary>
    public virtual void Draw_HorseNo(int lLeft, int lTop, int lHorseNo, bool lDrawBall)
    {
        if (lDrawBall)
            DrawF.DrawSimpleTexture(RaceCardF.TexMM_tag[lHorseNo], lLeft, lTop);

        DrawF.DrawSimpleTexture(RaceCardF.TexMM_No[lHorseNo], lLeft + 2, lTop - 1);
    }

    /// <summary>
    /// Prints the race clock at the top right. The nested ifs share their else branches: the first
    /// else belongs to the control-view test and the second to the RunV.gRacRunResult[1] test.
    /// Nothing is drawn outside the racing display.
    /// </summary>
    public virtual void Display_RacTime()
    {
        if (RunV.gRacStatus == (int)Pub.St.DisplayRacing)
        if (RunV.gRacRunResult[1] > 0)
        if (RunV.gRacUserControlHorse > 0 && RunV.gRacControlView)
        {
            // Once RunV.gRacRunResult[1] holds a horse, the finished time is shown. That is the
            // user's own time in control view with a user horse, otherwise that horse's entry in
            // RunV.gRacRunTime. Each text is drawn twice: a black copy one pixel right and down as
            // a shadow, then the yellow copy on top.
            DrawF.DrawText(RunF.DispRacTime(RunV.gRacRunUserTime, 2), 1041, 91, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.black, Color.white, 2);
            DrawF.DrawText(RunF.DispRacTime(RunV.gRacRunUserTime, 2), 1040, 90, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.yellow, Color.white, 2);
        }
        else
        {
            DrawF.DrawText(RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunResult[1]], 2), 1041, 91, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.black, Color.white, 2);
            DrawF.DrawText(RunF.DispRacTime(RunV.gRacRunTime[RunV.gRacRunResult[1]], 2), 1040, 90, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.yellow, Color.white, 2);
        }
        else
        {
            // Before a result exists, the clock is live. Up to six split rows appear below it, 22
            // px apart, starting at y 125.
            if (RunV.gRacUserControlHorse > 0 && RunV.gRacControlView)
            {
                // The formatted time is kept in the lTotalTimeStr field, so it is built once and
                // used for both the shadow and the top copy.
                lTotalTimeStr = RunF.DispRacTime(RunV.gRacRunUserTime, 2);
                DrawF.DrawText(lTotalTimeStr, 1041, 91, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.black, Color.white, 2);
                DrawF.DrawText(lTotalTimeStr, 1040, 90, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.yellow, Color.white, 2);

                // Split rows show only while the followed horse's position is below
                // RunV.gRacDistance * 100. For a distance of 1400 the limit is 140000, and the
                // rows vanish once the horse reaches it.
                if (RunV.gRacRunHor[RunV.gRacUserControlHorse] < (RunV.gRacDistance * 100))
                {
                    // A split row appears only once its time is above zero, that is, once that
                    // split has been recorded.
                    if (RunV.gRacRunTime1[RunV.gRacUserControlHorse] > 0)
                    {
                        DrawF.DrawText(RunV.gRacRunTimeStr1, 1041, 126, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacRunTimeStr1, 1040, 125, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacRunTime2[RunV.gRacUserControlHorse] > 0)
                    {
                        DrawF.DrawText(RunV.gRacRunTimeStr2, 1041, 148, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacRunTimeStr2, 1040, 147, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacRunTime3[RunV.gRacUserControlHorse] > 0)
                    {
                        DrawF.DrawText(RunV.gRacRunTimeStr3, 1041, 170, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacRunTimeStr3, 1040, 169, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    // Rows four to six depend on race length. A 1200 race shows at most three
                    // rows, 1400 shows four, 1800 shows five and 2400 shows six.
                    if (RunV.gRacDistance > 1200 && RunV.gRacRunTime4[RunV.gRacUserControlHorse] > 0)
                    {
                        DrawF.DrawText(RunV.gRacRunTimeStr4, 1041, 192, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacRunTimeStr4, 1040, 191, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacDistance > 1600 && RunV.gRacRunTime5[RunV.gRacUserControlHorse] > 0)
                    {
                        DrawF.DrawText(RunV.gRacRunTimeStr5, 1041, 214, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacRunTimeStr5, 1040, 213, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacDistance > 2000 && RunV.gRacRunTime6[RunV.gRacUserControlHorse] > 0)
                    {
                        DrawF.DrawText(RunV.gRacRunTimeStr6, 1041, 236, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacRunTimeStr6, 1040, 235, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                }
            }
            else
            {
                // Without a controlled horse in view, the overall race time and the shared split
                // table RunV.gRacTime are used. The horse at RunV.gRacRunSortHor[1] decides when
                // the split rows disappear.
                lTotalTimeStr = RunF.DispRacTime(RunV.gRacTotalTime, 2);
                DrawF.DrawText(lTotalTimeStr, 1041, 91, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.black, Color.white, 2);
                DrawF.DrawText(lTotalTimeStr, 1040, 90, 200, 100, new Vector3(1.4f, 1.4f, 1), Color.yellow, Color.white, 2);

                if (RunV.gRacRunHor[RunV.gRacRunSortHor[1]] < (RunV.gRacDistance * 100))
                {
                    if (RunV.gRacTime[1] > 0)
                    {
                        DrawF.DrawText(RunV.gRacTimeStr[1], 1041, 126, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacTimeStr[1], 1040, 125, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacTime[2] > 0)
                    {
                        DrawF.DrawText(RunV.gRacTimeStr[2], 1041, 148, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacTimeStr[2], 1040, 147, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacTime[3] > 0)
                    {
                        DrawF.DrawText(RunV.gRacTimeStr[3], 1041, 170, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacTimeStr[3], 1040, 169, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacDistance > 1200 && RunV.gRacTime[4] > 0)
                    {
                        DrawF.DrawText(RunV.gRacTimeStr[4], 1041, 192, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacTimeStr[4], 1040, 191, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacDistance > 1600 && RunV.gRacTime[5] > 0)
                    {
                        DrawF.DrawText(RunV.gRacTimeStr[5], 1041, 214, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacTimeStr[5], 1040, 213, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                    if (RunV.gRacDistance > 2000 && RunV.gRacTime[6] > 0)
                    {
                        DrawF.DrawText(RunV.gRacTimeStr[6], 1041, 236, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.gray, Color.white, 2);
                        DrawF.DrawText(RunV.gRacTimeStr[6], 1040, 235, 200, 100, new Vector3(1.1f, 1.1f, 1), Color.white, Color.white, 2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads textures from Resources by name. A missing asset leaves its field null, and a cast to
    /// Texture2D throws if the loaded asset is a different type.
    /// </summary>
    public virtual void LoadPrivateTexture()
    {
        int lHorseNo = 0;

        TexRB_CPU = (Texture2D)Resources.Load("RB_CPU");
        TexRB_Mine = (Texture2D)Resources.Load("RB_Mine");
        TexRB_OtherP = (Texture2D)Resources.Load("RB_OtherP");
        // Only horses 1 to RunV.gNoofRacingHorse get a number texture, so that count must be set
        // before this runs, and slot 0 stays unset.
        for (lHorseNo = 1; lHorseNo <= RunV.gNoofRacingHorse; lHorseNo++)
            TexRB_no[lHorseNo] = (Texture)Resources.Load("RB_no" + lHorseNo);
        TexRB_bet_tag_P = (Texture2D)Resources.Load("RB_bet_tag_P");
        TexRB_bet_tag_PQ = (Texture2D)Resources.Load("RB_bet_tag_PQ");
        TexRB_bet_tag_Q = (Texture2D)Resources.Load("RB_bet_tag_Q");
        TexRB_bet_tag_W = (Texture2D)Resources.Load("RB_bet_tag_W");
        TexRB_bottom_bar_960x32 = (Texture2D)Resources.Load("RB_bottom_bar_960x32");

        TexMM_BG = (Texture2D)Resources.Load("MM_BG");
        TexMM_Line = (Texture2D)Resources.Load("MM_Line");
        // This loop takes its count from the array length instead. Names put a literal 0 before
        // the index, so index 3 loads MM_OnFireA03.
        for (lHorseNo = 1; lHorseNo < TexMM_OnFireA.Length; lHorseNo++)
        {
            TexMM_OnFireA[lHorseNo] = (Texture)Resources.Load("MM_OnFireA0" + lHorseNo);
            TexMM_OnFireB[lHorseNo] = (Texture)Resources.Load("MM_OnFireB0" + lHorseNo);
            TexMM_OnFireC[lHorseNo] = (Texture)Resources.Load("MM_OnFireC0" + lHorseNo);
        }


        // Both names end in PubF.gLangStr, so the button art follows the selected language string.
        TexLC_btn_last_400m = (Texture2D)Resources.Load("LC_btn_last_400m" + PubF.gLangStr);
        TexLC_btn_skip_Chi = (Texture2D)Resources.Load("LC_btn_skip" + PubF.gLangStr);
    }

    /// <summary>
    /// Prepares the race scene in a fixed order: run variables first, then RaceF.Prepare_Winner,
    /// then the camera, and finally light and rain.
    /// </summary>
    public virtual void ShatinScr_Start()
    {
        GameObject lRainJetObject = null;

        RunF.InitRunVariable();

        RaceF.Prepare_Winner();

        // Rotation is reset to identity first, so the RunV.gMainCamRot offsets start from zero
        // rather than adding to a rotation left from an earlier race.
        Camera.main.transform.position = RunV.gMainCamPos;
        Camera.main.transform.rotation = Quaternion.identity;

        // Each axis is written separately in x, y, z order, and eulerAngles is read back before
        // each write.
        float lCamRotX = Camera.main.transform.eulerAngles.x + RunV.gMainCamRot.x;
        Vector3 lTemp;

        lTemp = Camera.main.transform.eulerAngles;
        lTemp.x = lCamRotX;
        Camera.main.transform.eulerAngles = lTemp;

        float lCamRotY = Camera.main.transform.eulerAngles.y + RunV.gMainCamRot.y;
        lTemp = Camera.main.transform.eulerAngles;
        lTemp.y = lCamRotY;
        Camera.main.transform.eulerAngles = lTemp;

        float lCamRotZ = Camera.main.transform.eulerAngles.z + RunV.gMainCamRot.z;
        lTemp = Camera.main.transform.eulerAngles;
        lTemp.z = lCamRotZ;
        Camera.main.transform.eulerAngles = lTemp;

        Camera.main.fieldOfView = 30f;

        // Both objects are found by name, so the scene must contain objects called Rain Particle
        // and Directional light. lLightObject is a field and keeps the light after this method
        // returns.
        lRainJetObject = GameObject.Find("Rain Particle");
        lLightObject = GameObject.Find("Directional light");
        // When RunV.gRacLand is 2, only the light is changed, and rain and ambient light keep
        // their scene values. A weather value outside 1 to 4 changes nothing in either branch.
        if (RunV.gRacLand == 2)
        {
            if (RaceF.gRaceWeather == 1)
            {
                lLightObject.GetComponent<Light>().color = new Color(1, 1, 1, 1);
                lLightObject.GetComponent<Light>().intensity = 0.8f;
            }
            else if (RaceF.gRaceWeather == 2)
            {
                lLightObject.GetComponent<Light>().color = new Color(1, 1, 1, 1);
                lLightObject.GetComponent<Light>().intensity = 0.8f;
            }
            else if (RaceF.gRaceWeather == 3)
            {
                lLightObject.GetComponent<Light>().color = new Color(0.8f, 0.8f, 0.8f, 1);
                lLightObject.GetComponent<Light>().intensity = 0.8f;
            }
            else if (RaceF.gRaceWeather == 4)
            {
                lLightObject.GetComponent<Light>().color = new Color(0.8f, 0.8f, 0.8f, 1);
                lLightObject.GetComponent<Light>().intensity = 0.7f;
            }
        }
        else
        {
            // Weathers 1 and 2 switch rain off and use white ambient light. Weathers 3 and 4 leave
            // rain active, set emission to 400 and 800, and use a darker, bluer light.
            if (RaceF.gRaceWeather == 1)
            {
                RenderSettings.ambientLight = Color.white;
                lRainJetObject.SetActive(false);
                lLightObject.GetComponent<Light>().color = new Color(1, 1, 1, 1);
                lLightObject.GetComponent<Light>().intensity = 1.2f;
            }
            else if (RaceF.gRaceWeather == 2)
            {
                RenderSettings.ambientLight = Color.white;
                lRainJetObject.SetActive(false);
                lLightObject.GetComponent<Light>().color = new Color(1, 1, 1, 1);
                lLightObject.GetComponent<Light>().intensity = 1;
            }
            else if (RaceF.gRaceWeather == 3)
            {
                lLightObject.GetComponent<Light>().color = new Color(0.7f, 0.7f, 0.9f, 1);
                lLightObject.GetComponent<Light>().intensity = 0.8f;
                
                RenderSettings.ambientLight = new Color(0.9f, 0.9f, 0.9f, 1);
                lRainJetObject.GetComponent<ParticleSystem>().emissionRate = 400;
            }
            else if (RaceF.gRaceWeather == 4)
            {
                lLightObject.GetComponent<Light>().color = new Color(0.5f, 0.5f, 0.7f, 1);
                lLightObject.GetComponent<Light>().intensity = 0.5f;
                RenderSettings.ambientLight = new Color(0.9f, 0.9f, 0.9f, 1);
                lRainJetObject.GetComponent<ParticleSystem>().emissionRate = 800;
            }
        }
    }
}
