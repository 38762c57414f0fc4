/*
 * Shows bet results and tracks saved bets, and prunes old saved records. Saved data uses index
 * keys whose values list record keys, each followed by PubF.gSep. getSaveBetRace reads the "BET"
 * index into three parallel lists of unsettled bets (race count, race number, server number), and
 * CheckBetting, ClearBettingData and UpdateBettingPaid work on the head or a matching entry of
 * those lists. CheckRaceEnd compares a race against RaceF's current race counters and decides
 * whether it is over, both for the bet check and for the horse-return check in
 * CheckRacingWaitResult. Draw_BetResult renders the payout table from the gBet* fields, and
 * gResult_Process and gCheckBetting stop new checks while one is being handled.
 */
using System;
using UnityEngine;

    
public partial class MainScrF : MonoBehaviour
{
    /// <summary>
    /// Draws the bet result panel from top to bottom, moving posY down by each row's height, so
    /// every row's position depends on the rows above it. The payout column shows pay times bet
    /// only where a bet was placed, while the total row always sums all nine products.
    /// </summary>
    public virtual void Draw_BetResult()
    {
        int lowNo = 0;
        int highNo = 0;
        int posX = 0;
        int posY = 0;
        DrawF.Draw_Dark_BG();
        // The returned vector gives the box origin in x and y, and the close button position in z
        // and w.
        Vector4 vector = DrawF.Draw_NewBox(9, 700, 620, true);
        ButBetResultClose = PubF.ARect((int)vector.z, (int)vector.w, 46, 46);
        posX = (int)(vector.x + 10f);
        posY = (int)(vector.y + 20f);
        DrawF.Draw_NewBar(11, posX + 10, posY, 460, 40, String.Empty, 4);
        DrawF.DrawText(RaceF.gRaceDesc[gBetGroup, gBetRaceNo], posX + 10, posY, 460, 40, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
        posY += 43;
        // The gRaceInt test is checked before the class tests; classes other than 8, 7 and 6 draw
        // no icon.
        if (RaceF.gRaceInt[gBetGroup, gBetRaceNo] == 1)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIint, posX + 10, posY, 50, 34);
        }
        else if (RaceF.gRaceClass[gBetGroup, gBetRaceNo] == 8)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GI, posX + 10, posY, 50, 34);
        }
        else if (RaceF.gRaceClass[gBetGroup, gBetRaceNo] == 7)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GII, posX + 10, posY, 50, 34);
        }
        else if (RaceF.gRaceClass[gBetGroup, gBetRaceNo] == 6)
        {
            DrawF.DrawSimpleTexture(PubF.TexPT_icon_GIII, posX + 10, posY, 50, 34);
        }
        // A ground value of 1 picks bar style 10 for both the distance bar and the course bar; any
        // other value picks style 12.
        if (RaceF.gRaceGround[gBetGroup, gBetRaceNo] == 1)
        {
            DrawF.Draw_NewBar(10, posX + 80, posY, 160, 35, String.Empty, 4);
            DrawF.Draw_NewBar(10, posX + 260, posY, 210, 35, String.Empty, 4);
        }
        else
        {
            DrawF.Draw_NewBar(12, posX + 80, posY, 160, 35, String.Empty, 4);
            DrawF.Draw_NewBar(12, posX + 260, posY, 210, 35, String.Empty, 4);
        }
        DrawF.DrawText(PubF.CStr(RaceF.gRaceDistance[gBetGroup, gBetRaceNo]) + TxtF.Horse_Meter, posX + 80, posY, 160, 35, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawText(RaceF.gRaceRacecourse[gBetGroup, gBetRaceNo], posX + 260, posY, 210, 35, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
        // The replay button is placed 30 pixels above the current row, beside the race title bar.
        ButBetResultRaceStart = DrawF.Draw_NewButtonDown(1, posX + 495, posY - 30, 180, lMDBetResultRaceStart, false, false);
        DrawF.DrawText(TxtF.Race_RaceReplay, posX + 495, posY - 30, 180, 53, new Vector3(0.9f, 0.9f, 0f), Color.black, PubF.gDefaultColor, 4);
        DrawF.Draw_New_Separate(1, (int)vector.x, posY + 35, 700, false);
        DrawF.Draw_New_Separate(2, 782, (int)vector.y, 98, false);
        posY += 40;
        // These column separators use fixed screen coordinates rather than posX and posY, so they
        // do not follow the box.
        DrawF.Draw_New_Separate(2, 416, 206, 395, false);
        DrawF.Draw_New_Separate(2, 556, 206, 395, false);
        DrawF.Draw_New_Separate(2, 676, 206, 395, false);
        DrawF.Draw_New_Separate(2, 796, 206, 395, false);
        // The header widths sum to 672 pixels; the row cells below start at offsets 5, 125, 265,
        // 390 and 505 so they line up under the headers.
        PubF.ClearHeaderArr();
        PubF.SetHeaderArr(TxtF.Bet_Type, 120);
        PubF.SetHeaderArr(TxtF.Bet_ResultNo, 140);
        PubF.SetHeaderArr(TxtF.Bet_Pay, 120);
        PubF.SetHeaderArr(TxtF.Bet_Bet, 120);
        PubF.SetHeaderArr(TxtF.Bet_UserGetPay, 172);
        PubF.Draw_New_Bar_Heading(1, posX + 5, posY + 5);
        posY += 70;
        DrawF.DrawText(TxtF.Bet_Win, posX + 5, posY, 120, 40, new Vector3(0.9f, 0.9f, 0F), Color.white, PubF.gDefaultColor, 4);
        PubF.DrawNumber(PubF.CStr(gBetResultNo1), posX + 125, posY + 2, 140, 40, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetWinPay), posX + 265, posY + 2, 120, 40, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetWinBet), posX + 390, posY + 2, 120, 40, 4, Color.yellow, false);
        // A row's payout is PubF.Int(pay * bet); for example, a pay of 3 with a bet of 10 shows
        // 30.
        if (gBetWinBet > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetWinPay * gBetWinBet)), posX + 505, posY + 2, 172, 40, 4, Color.yellow, false);
        }
        DrawF.Draw_New_Separate(1, (int)vector.x, posY + 35, 700, false);
        posY += 50;
        // The label is drawn at +36 so it sits centred on the three sub-rows drawn at +2, +36 and
        // +74.
        DrawF.DrawText(TxtF.Bet_Place, posX + 5, posY + 36, 120, 40, new Vector3(0.9f, 0.9f, 0F), Color.white, PubF.gDefaultColor, 4);
        PubF.DrawNumber(PubF.CStr(gBetResultNo1), posX + 125, posY + 2, 140, 37, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetResultNo2), posX + 125, posY + 36, 140, 37, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetResultNo3), posX + 125, posY + 74, 140, 37, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetPlacePay1), posX + 265, posY + 2, 120, 37, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPlacePay2), posX + 265, posY + 36, 120, 37, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPlacePay3), posX + 265, posY + 74, 120, 37, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPlaceBet1), posX + 390, posY + 2, 120, 37, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPlaceBet2), posX + 390, posY + 36, 120, 37, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPlaceBet3), posX + 390, posY + 74, 120, 37, 4, Color.yellow, false);
        if (gBetPlaceBet1 > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetPlacePay1 * gBetPlaceBet1)), posX + 505, posY + 2, 172, 37, 4, Color.yellow, false);
        }
        if (gBetPlaceBet2 > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetPlacePay2 * gBetPlaceBet2)), posX + 505, posY + 36, 172, 37, 4, Color.yellow, false);
        }
        if (gBetPlaceBet3 > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetPlacePay3 * gBetPlaceBet3)), posX + 505, posY + 74, 172, 37, 4, Color.yellow, false);
        }
        DrawF.Draw_New_Separate(1, (int)vector.x, posY + 109, 700, false);
        posY += 120;
        DrawF.DrawText(TxtF.Bet_Q, posX + 5, posY, 120, 40, new Vector3(0.9f, 0.9f, 0F), Color.white, PubF.gDefaultColor, 4);
        // The pair is shown with the smaller number first, whatever the finishing order; for
        // example, results 7 then 3 display as "3,7".
        if (gBetResultNo1 > gBetResultNo2)
        {
            lowNo = gBetResultNo2;
            highNo = gBetResultNo1;
        }
        else
        {
            lowNo = gBetResultNo1;
            highNo = gBetResultNo2;
        }
        PubF.DrawNumber(PubF.CStr(lowNo) + "," + PubF.CStr(highNo), posX + 125, posY + 2, 140, 40, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetQPay), posX + 265, posY + 2, 120, 40, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetQBet), posX + 390, posY + 2, 120, 40, 4, Color.yellow, false);
        if (gBetQBet > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetQPay * gBetQBet)), posX + 505, posY + 2, 172, 40, 4, Color.yellow, false);
        }
        DrawF.Draw_New_Separate(1, (int)vector.x, posY + 35, 700, false);
        posY += 50;
        // Three pairs follow, one per sub-row: first with second, first with third, and second
        // with third. Each pair is put in low-to-high order by the same swap.
        DrawF.DrawText(TxtF.Bet_PQ, posX + 5, posY + 36, 120, 40, new Vector3(0.9f, 0.9f, 0F), Color.white, PubF.gDefaultColor, 4);
        PubF.DrawNumber(PubF.CStr(lowNo) + "," + PubF.CStr(highNo), posX + 125, posY + 2, 140, 40, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetPQPay1), posX + 265, posY + 2, 120, 40, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPQBet1), posX + 390, posY + 2, 120, 40, 4, Color.yellow, false);
        if (gBetPQBet1 > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetPQPay1 * gBetPQBet1)), posX + 505, posY + 1, 172, 40, 4, Color.yellow, false);
        }
        if (gBetResultNo1 > gBetResultNo3)
        {
            lowNo = gBetResultNo3;
            highNo = gBetResultNo1;
        }
        else
        {
            lowNo = gBetResultNo1;
            highNo = gBetResultNo3;
        }
        PubF.DrawNumber(PubF.CStr(lowNo) + "," + PubF.CStr(highNo), posX + 125, posY + 36, 140, 40, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetPQPay2), posX + 265, posY + 36, 120, 40, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPQBet2), posX + 390, posY + 36, 120, 40, 4, Color.yellow, false);
        if (gBetPQBet2 > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetPQPay2 * gBetPQBet2)), posX + 505, posY + 36, 172, 40, 4, Color.yellow, false);
        }
        if (gBetResultNo2 > gBetResultNo3)
        {
            lowNo = gBetResultNo3;
            highNo = gBetResultNo2;
        }
        else
        {
            lowNo = gBetResultNo2;
            highNo = gBetResultNo3;
        }
        PubF.DrawNumber(PubF.CStr(lowNo) + "," + PubF.CStr(highNo), posX + 125, posY + 74, 140, 40, 4, Color.white, false);
        PubF.DrawNumber(PubF.CStr(gBetPQPay3), posX + 265, posY + 74, 120, 40, 4, Color.yellow, false);
        PubF.DrawNumber(PubF.CStr(gBetPQBet3), posX + 390, posY + 74, 120, 40, 4, Color.yellow, false);
        if (gBetPQBet3 > 0)
        {
            PubF.DrawNumber(PubF.CStr(PubF.Int(gBetPQPay3 * gBetPQBet3)), posX + 505, posY + 75, 172, 40, 4, Color.yellow, false);
        }
        DrawF.Draw_New_Separate(1, (int)vector.x, posY + 109, 700, false);
        posY += 120;
        // When this row is hidden, posY is not advanced, so the total row moves up by 50.
        if (gBetTierceOpen == 1)
        {
            DrawF.DrawText(TxtF.Bet_T, posX + 5, posY + 3, 120, 40, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
            PubF.DrawNumber(PubF.CStr(gBetResultNo1) + "," + PubF.CStr(gBetResultNo2) + "," + PubF.CStr(gBetResultNo3), posX + 125, posY + 2, 140, 40, 4, Color.white, false);
            // A pay of zero shows a no-winner text and leaves the payout cell empty.
            if (gBetTPay == 0)
            {
                DrawF.DrawText(TxtF.Bet_NoBodyWinT, posX + 265, posY + 2, 120, 40, new Vector3(0.9f, 0.9f, 1f), Color.white, PubF.gDefaultColor, 4);
            }
            else
            {
                PubF.DrawNumber(PubF.CStr(gBetTPay), posX + 265, posY + 2, 120, 40, 4, Color.yellow, false);
                if (gBetTBet > 0)
                {
                    PubF.DrawNumber(PubF.CStr(PubF.Int(gBetTPay * gBetTBet)), posX + 505, posY + 2, 172, 40, 4, Color.yellow, false);
                }
            }
            DrawF.Draw_New_Separate(1, (int)vector.x, posY + 35, 700, false);
            posY += 50;
        }
        DrawF.DrawText(TxtF.Bet_TotalPay, posX + 5, posY + 3, 120, 40, new Vector3(0.9f, 0.9f, 0f), Color.white, PubF.gDefaultColor, 4);
        DrawF.DrawSimpleTexture(PubF.TexPT_Credits_icon, posX + 510, posY + 5);
        // The total adds all nine products without the bet > 0 checks used above; a product with a
        // zero factor adds nothing.
        float totalPay = 0;
        totalPay = PubF.Int(gBetWinPay * gBetWinBet);
        totalPay += PubF.Int(gBetPlacePay1 * gBetPlaceBet1);
        totalPay += PubF.Int(gBetPlacePay2 * gBetPlaceBet2);
        totalPay += PubF.Int(gBetPlacePay3 * gBetPlaceBet3);
        totalPay += PubF.Int(gBetQPay * gBetQBet);
        totalPay += PubF.Int(gBetPQPay1 * gBetPQBet1);
        totalPay += PubF.Int(gBetPQPay2 * gBetPQBet2);
        totalPay += PubF.Int(gBetPQPay3 * gBetPQBet3);
        totalPay += PubF.Int(gBetTPay * gBetTBet);
        PubF.DrawNumber(PubF.CStr(totalPay), posX + 505, posY + 2, 172, 40, 4, Color.yellow, false);
        DrawF.Draw_New_Separate(1, (int)vector.x, posY + 35, 700, false);
        posY += 50;
        // A special point award is shown below the total only when it is positive.
        if (gBetSpecialPoint > 0)
        {
            DrawF.DrawText(TxtF.User_SpecialPoint + " +" + PubF.CStr(gBetSpecialPoint), posX + 20, posY, 300, 50, new Vector3(0.9f, 0.9f, 0f), Color.green, PubF.gDefaultColor, 3);
        }
    }

    /// <summary>
    /// Finds the first registered horse whose race has ended and starts the return-horse prompt for
    /// it. It does nothing while a result or a bet check is in progress.
    /// </summary>
    public virtual void CheckRacingWaitResult()
    {
        if (!gResult_Process && !gCheckBetting)
        {
            // Index 0 is skipped; horses run from 1 to gHORID.length - 1.
            for (int i = 1; i <= (PubF.gHORID.length - 1); i++)
            {
                if (CheckRaceEnd(Convert.ToInt64(PubF.gHORRegisterRaceCount[i]), Convert.ToInt32(PubF.gHORRegisterRaceNo[i])))
                {
                    gSelectHorseNo = i;
                    gUpdateStableCam = true;
                    ChangeMonitor();
                   
                    // While gResult_Process stays true, this method and CheckBetting both skip
                    // their checks.
                    gResult_Process = true;
                    lConfirmReturnHorse = true;
                    MsgBoxF.Start_MsgBox(TxtF.getMsg("RacingResult_ReturnHorse", (string)PubF.gHORName[i]), 1);
                        // Only one horse is handled per call; any other horse whose race has ended
                        // is found on a later call.
                        break;
                    
                }
            }
        }
    }

    /// <summary>
    /// Prunes the race record keys listed in the "RRI" index whose race count is more than 14 below
    /// RaceF.gRAICount. It deletes each such record and saves after every deletion.
    /// </summary>
    public virtual void DeleteOldRaceRecord()
    {
        String key = SaveDataF.getKey("RRI");
        UnityScript.Lang.Array keyGrp = PubF.getData2(key, PubF.gSep);
        String recordKey = String.Empty;
        int index = 0;
        long raceCount = 0;
        if (keyGrp.length > 0)
        {
            // keyGrp is the split taken before the loop, so shortening key inside the loop does
            // not change which entries are visited.
            for (index = 0; index < keyGrp.length; index++)
            {
                recordKey = (String)PubF.ArrayStr(keyGrp, index, false);
                // The race count is the number before the first "R" in the key; for example, the
                // key "120R3" gives 120, which is deleted once gRAICount exceeds 134.
                raceCount = (long)PubF.Val(PubF.Left(recordKey, PubF.inStr(recordKey, "R") - 1));
                Debug.Log("RaceRecordY=" + recordKey + "/" + raceCount);
                if (raceCount < (RaceF.gRAICount - 14L))
                {
                    Debug.Log("Delete RaceRecordY=" + recordKey + "/" + raceCount + " - " + key);
                    // Drops everything up to and including the first separator; for example, with
                    // a separator ';', "120R3;121R1;" becomes "121R1;".
                    key = PubF.Right(key, PubF.Len(key) - PubF.inStr(key, PubF.gSep) - (PubF.Len(PubF.gSep) - 1));
                    SaveDataF.SaveKey("RRI", key);
                    SaveDataF.DeleteKey(recordKey);
                    SaveDataF.DataSave();
                }
            }
        }
    }

    /// <summary>
    /// Applies the same pruning as DeleteOldRaceRecord to the "URI" index, whose keys carry their
    /// count before a "U".
    /// </summary>
    public virtual void DeleteOldServerNo()
    {
        String key = SaveDataF.getKey("URI");
        UnityScript.Lang.Array keyGrp = PubF.getData2(key, PubF.gSep);
        String recordKey = String.Empty;
        int index = 0;
        long raceCount = 0;
        if (keyGrp.length > 0)
        {
            for (index = 0; index < keyGrp.length; index++)
            {
                recordKey = (String)PubF.ArrayStr(keyGrp, index, false);
                // For example, the key "98U2" gives 98.
                raceCount = (long)PubF.Val(PubF.Left(recordKey, PubF.inStr(recordKey, "U") - 1));
                Debug.Log("ServerNoY=" + recordKey + "/" + raceCount);
                if (raceCount < (RaceF.gRAICount - 14L))
                {
                    Debug.Log("Delete ServerNoY=" + recordKey + "/" + raceCount + " - " + key);
                    key = PubF.Right(key, PubF.Len(key) - PubF.inStr(key, PubF.gSep) - (PubF.Len(PubF.gSep) - 1));
                    SaveDataF.SaveKey("URI", key);
                    SaveDataF.DeleteKey(recordKey);
                    SaveDataF.DataSave();
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the three pending-bet lists from the "BET" index and deletes stale records. The
    /// first field of each record is its status: "N" bets are queued, "Y" bets more than three race
    /// counts old are deleted, and a record with any other status is deleted at once.
    /// </summary>
    public virtual void getSaveBetRace()
    {
        String key = SaveDataF.getKey("BET");
        UnityScript.Lang.Array keyGrp = PubF.getData2(key, PubF.gSep);
        String betKey = String.Empty;
        int index = 0;
        String keyData = String.Empty;
        UnityScript.Lang.Array betData = new UnityScript.Lang.Array();
        String status = String.Empty;
        long raceCount = 0;
        // The lists are cleared first so that repeated calls do not queue the same bet twice.
        SaveDataF.gSaveBetRaceCount.Clear();
        SaveDataF.gSaveBetRacNo.Clear();
        SaveDataF.gSaveBetServerNo.Clear();
        if (keyGrp.length > 0)
        {
            for (index = 0; index < keyGrp.length; index++)
            {
                betKey = (String)PubF.ArrayStr(keyGrp, index, false);
                keyData = SaveDataF.getKey(betKey);
                betData = PubF.getData2(keyData, PubF.gSep);
                status = (String)PubF.ArrayStr(betData, 0, false);
                if (status == "N")
                {
                    // A bet key has the form count, "B", race number; for example, "250B4" pushes
                    // 250 and 4, and field 3 of the record supplies the server number. The three
                    // pushes happen together, so the lists stay aligned by index.
                    SaveDataF.gSaveBetRaceCount.Push(PubF.Val(PubF.Left(betKey, PubF.inStr(betKey, "B") - 1)));
                    SaveDataF.gSaveBetRacNo.Push(PubF.Val(PubF.Right(betKey, PubF.Len(betKey) - PubF.inStr(betKey, "B"))));
                    SaveDataF.gSaveBetServerNo.Push(PubF.ArrayNum(betData, 3));
                    Debug.Log("lDataN=" + betKey + "/" + raceCount + " - " + keyData);
                }
                else if (status == "Y")
                {
                    // For a settled bet, field 1 of the record is its race count; for example, 250
                    // is deleted once gRAICount exceeds 253.
                    raceCount = (long)PubF.ArrayNum(betData, 1);
                    Debug.Log("lDataY=" + betKey + "/" + raceCount + " - " + keyData);
                    if (raceCount < (RaceF.gRAICount - 3L))
                    {
                        Debug.Log("DeleteY=" + betKey + "/" + raceCount + " - " + key);
                        // Unlike the other pruners, this removes the index entry of the bet being
                        // deleted, wherever it sits.
                        key = RemoveIndexEntry(key, betKey);
                        SaveDataF.SaveKey("BET", key);
                        SaveDataF.DeleteKey(betKey);
                        SaveDataF.DataSave();
                    }
                }
                else
                {
                    // A record with an unknown status is dropped from the index and deleted.
                    key = RemoveIndexEntry(key, betKey);
                    SaveDataF.SaveKey("BET", key);
                    SaveDataF.DeleteKey(betKey);
                    SaveDataF.DataSave();
                    Debug.Log("Delete Error Key=" + betKey + "/" + key);
                }
            }
        }
    }

    /// <summary>
    /// Returns the index string with the given entry and its following separator removed. The
    /// index holds each key once, each followed by the separator (SaveDataF.SaveBetting).
    /// </summary>
    private static String RemoveIndexEntry(String index, String entry)
    {
        // A separator is put in front so the first entry also has a separator on each side. Every
        // occurrence of separator, entry, separator then collapses to a single separator, and the
        // added prefix is cut off. With a separator ';', the index "5B1;6B2;" and entry "5B1" give
        // ";5B1;6B2;", then ";6B2;", then "6B2;". Matching with a separator on both sides keeps
        // "5B1" from matching inside "15B1".
        return (PubF.gSep + index).Replace(PubF.gSep + entry + PubF.gSep, PubF.gSep).Substring(PubF.gSep.Length);
    }

    /// <summary>
    /// Starts the payout prompt for the head of the pending-bet lists once its race has ended. Only
    /// element 0 is tested, so later bets wait until the head is removed. It copies the head into
    /// gBetRaceCount, gBetRaceNo and gBetServerNo and derives gBetGroup from the count. It then
    /// sets gCheckBetting, which stops both this check and CheckRacingWaitResult.
    /// </summary>
    public virtual void CheckBetting()
    {
        // The length test comes first, so element 0 is read only when the lists have an entry.
        if (!gResult_Process && !gCheckBetting && SaveDataF.gSaveBetRaceCount.length > 0 && CheckRaceEnd(Convert.ToInt64(SaveDataF.gSaveBetRaceCount[0]), Convert.ToInt32(SaveDataF.gSaveBetRacNo[0])))
        {
            gBetRaceCount = Convert.ToInt64(SaveDataF.gSaveBetRaceCount[0]);
            gBetGroup = RaceF.CheckGroupFromRacCount(gBetRaceCount);
            gBetRaceNo = Convert.ToInt32(SaveDataF.gSaveBetRacNo[0]);
            gBetServerNo = Convert.ToInt64(SaveDataF.gSaveBetServerNo[0]);
            Debug.Log("gBetServerNo=" + gBetRaceCount.ToString() + "/" + gBetRaceNo.ToString() + "/" + gBetServerNo.ToString());
            gCheckBetting = true;
            lConfirmCheckBetting = true;
            MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_PayReady"), 1);
        }
    }

    /// <summary>
    /// Removes the first entry of the "BET" index and deletes its record, then drops element 0 of
    /// each pending list so the three lists stay aligned.
    /// </summary>
    public static void ClearBettingData()
    {
        String str = SaveDataF.getKey("BET");
        // With a separator ';', the index "250B4;251B2;" gives firstKey "250B4", and the next line
        // leaves "251B2;".
        String firstKey = PubF.Left(str, PubF.inStr(str, PubF.gSep) - 1);
        str = PubF.Right(str, PubF.Len(str) - PubF.inStr(str, PubF.gSep) - (PubF.Len(PubF.gSep) - 1));
        SaveDataF.SaveKey("BET", str);
        SaveDataF.DeleteKey(firstKey);
        SaveDataF.DataSave();
        SaveDataF.gSaveBetRaceCount.RemoveAt(0);
        SaveDataF.gSaveBetRacNo.RemoveAt(0);
        SaveDataF.gSaveBetServerNo.RemoveAt(0);
    }

    /// <summary>
    /// Marks the bet for the given race as paid, then removes the matching entries from the pending
    /// lists. The key is built the same way getSaveBetRace parses it; for example, 250 and 4 give
    /// "250B4".
    /// </summary>
    public static void UpdateBettingPaid(long lRacCount, int lRacNo)
    {
        String key = PubF.CStr(lRacCount) + "B" + PubF.CStr(lRacNo);
        String keyData = SaveDataF.getKey(key);
        // Replaces only the first character, the status field, with "Y"; a record starting with
        // "N" keeps the rest of its text unchanged.
        keyData = "Y" + PubF.Right(keyData, PubF.Len(keyData) - 1);
        SaveDataF.SaveKey(key, keyData);
        SaveDataF.DataSave();
        for (int i = 0; i < SaveDataF.gSaveBetRaceCount.length; i++)
        {
            if ((Convert.ToInt64(SaveDataF.gSaveBetRaceCount[i]) == lRacCount) && (Convert.ToInt64(SaveDataF.gSaveBetRacNo[i]) == lRacNo))
            {
                // All three lists are removed at the same index so they stay aligned.
                SaveDataF.gSaveBetRaceCount.RemoveAt(i);
                SaveDataF.gSaveBetRacNo.RemoveAt(i);
                SaveDataF.gSaveBetServerNo.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Returns whether race lRacNo of race count lRacCount is over, judged against the current
    /// counters RaceF.gRAICount and gRAIRacNo. A zero in either argument returns false.
    /// </summary>
    public virtual bool CheckRaceEnd(long lRacCount, int lRacNo)
    {
        bool lRaceEnded = true;
        if ((lRacCount == 0L) || (lRacNo == 0))
        {
            lRaceEnded = false;
        }
        // A later race count is not over, and within the current count, races numbered at or above
        // gRAIRacNo are not over yet.
        if (lRaceEnded && (lRacCount > RaceF.gRAICount))
        {
            lRaceEnded = false;
        }
        if (lRaceEnded && (lRacCount == RaceF.gRAICount) && (lRacNo >= RaceF.gRAIRacNo))
        {
            lRaceEnded = false;
        }
        // The race matching gRAILastCount and gRAILastRacNo counts as over only after a delay. The
        // threshold is gRaceStartTimeCur moved back by that race's gRaceNoofSec, plus 30 seconds,
        // plus PubF.Int(PubF.Rnd() * 15). For example, 120 seconds gives a threshold 90 seconds
        // before gRaceStartTimeCur, plus the random part.
        if (lRaceEnded && (lRacCount == RaceF.gRAILastCount) && (lRacNo == RaceF.gRAILastRacNo))
        {
            DateTime time = new DateTime();
            time = RaceF.gRaceStartTimeCur.AddSeconds((double)(RaceF.gRaceNoofSec[RaceF.gRAIGroup, (int)RaceF.gRAILastRacNo] * -1));
            // Rnd is drawn again on every call, so the threshold can differ from one call to the
            // next.
            time = time.AddSeconds(30 + PubF.Int(PubF.Rnd() * 15));
            if (PubF.getCurDateTime(DateTime.Now) < time)
            {
                lRaceEnded = false;
            }
        }
        return lRaceEnded;
    }
}
