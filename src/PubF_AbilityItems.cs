/*
 * Static helpers on PubF that turn raw numbers into display decisions and item effects.
 * isAbilityChange and isFitChange put an old and a new value into fixed bands and report whether
 * the band changed; getFitTex uses the same fit bands to pick a texture slot. getItemValue and
 * getItemPrize return nothing and write their results into shared static gItemAdd* fields, which
 * callers read after the call. getItemPrize resets only the credit and coin fields, so stat fields
 * read after it still hold whatever getItemValue last wrote. AdjuctEngName splits a name into at
 * most two lines at a space.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class PubF : MonoBehaviour
{
    /// <summary>
    /// Returns true when the two values fall into different 5-point bands, so a change inside a
    /// band reports false.
    /// </summary>
    public static bool isAbilityChange(int lAbility, int lNewAbility)
    {
        int a = 0;
        int b = 0;
        // Bands run 1..20: 96 and above is 20, 91..95 is 19, and so on down to 6..10 as 2.
        // Anything at or below 5, negatives included, is 1, and there is no upper cap. Example: 50
        // gives 10 and 51 gives 11, so 50 to 51 returns true, while 46 to 50 returns false.
        if (lAbility >= 96) a = 20;
        else if (lAbility >= 91) a = 19;
        else if (lAbility >= 86) a = 18;
        else if (lAbility >= 81) a = 17;
        else if (lAbility >= 76) a = 16;
        else if (lAbility >= 71) a = 15;
        else if (lAbility >= 66) a = 14;
        else if (lAbility >= 61) a = 13;
        else if (lAbility >= 56) a = 12;
        else if (lAbility >= 51) a = 11;
        else if (lAbility >= 46) a = 10;
        else if (lAbility >= 41) a = 9;
        else if (lAbility >= 36) a = 8;
        else if (lAbility >= 31) a = 7;
        else if (lAbility >= 26) a = 6;
        else if (lAbility >= 21) a = 5;
        else if (lAbility >= 16) a = 4;
        else if (lAbility >= 11) a = 3;
        else if (lAbility >= 6) a = 2;
        else a = 1;
        // This ladder must keep exactly the thresholds of the one above, or equal values would
        // compare as changed.
        if (lNewAbility >= 96) b = 20;
        else if (lNewAbility >= 91) b = 19;
        else if (lNewAbility >= 86) b = 18;
        else if (lNewAbility >= 81) b = 17;
        else if (lNewAbility >= 76) b = 16;
        else if (lNewAbility >= 71) b = 15;
        else if (lNewAbility >= 66) b = 14;
        else if (lNewAbility >= 61) b = 13;
        else if (lNewAbility >= 56) b = 12;
        else if (lNewAbility >= 51) b = 11;
        else if (lNewAbility >= 46) b = 10;
        else if (lNewAbility >= 41) b = 9;
        else if (lNewAbility >= 36) b = 8;
        else if (lNewAbility >= 31) b = 7;
        else if (lNewAbility >= 26) b = 6;
        else if (lNewAbility >= 21) b = 5;
        else if (lNewAbility >= 16) b = 4;
        else if (lNewAbility >= 11) b = 3;
        else if (lNewAbility >= 6) b = 2;
        else b = 1;
        // Only band membership is compared, not direction, so a drop across a boundary is also
        // reported as a change.
        return a != b;
    }

    /// <summary>
    /// Maps a fit value to one of five texture slots, best first: 90 and above is slot 1, 80..89 is
    /// 2, 70..79 is 3, 60..69 is 4 and everything lower, negatives included, is 5.
    /// </summary>
    public static Texture2D getFitTex(int lFit)
    {
        int lIconIndex = 5;
        // The initial 5 is always replaced, because the final else covers every value not matched
        // above. Example: 85 fails the 90 test, passes the 80 test and gives slot 2.
        if (lFit >= 90) lIconIndex = 1;
        else if (lFit >= 80) lIconIndex = 2;
        else if (lFit >= 70) lIconIndex = 3;
        else if (lFit >= 60) lIconIndex = 4;
        else lIconIndex = 5;
        // Slot 0 is never chosen, so the array needs at least six entries, or the index throws
        // IndexOutOfRangeException.
        return TexPT_horse_condition[lIconIndex];
    }

    /// <summary>
    /// Uses the same five bands as getFitTex, so it returns true exactly when getFitTex would give
    /// a different slot for the two values. Example: 89 and 90 give 2 and 1, so the result is true.
    /// </summary>
    public static bool isFitChange(int lFit, int lNewFit)
    {
        int lFitBand = 0;
        int lNewFitBand = 0;
        if (lFit >= 90) lFitBand = 1;
        else if (lFit >= 80) lFitBand = 2;
        else if (lFit >= 70) lFitBand = 3;
        else if (lFit >= 60) lFitBand = 4;
        else lFitBand = 5;
        if (lNewFit >= 90) lNewFitBand = 1;
        else if (lNewFit >= 80) lNewFitBand = 2;
        else if (lNewFit >= 70) lNewFitBand = 3;
        else if (lNewFit >= 60) lNewFitBand = 4;
        else lNewFitBand = 5;
        // Only band membership is compared, so 60 to 69 stays in band 4 and returns false.
        return lFitBand != lNewFitBand;
    }

    /// <summary>
    /// Each of the twelve arguments selects one entry for its own slot, taken in the fixed order
    /// lHA to lHL. Stat fields are added to with += and -=, so effects from all slots add up.
    /// Credits and coin are assigned with =, so the last slot that sets either one decides its
    /// final value.
    /// </summary>
    public static void getItemValue(int lHA, int lHB, int lHC, int lHD, int lHE, int lHF, int lHG, int lHH, int lHI, int lHJ, int lHK, int lHL)
    {
        // The fields are zeroed first so totals from an earlier call do not carry into this one.
        gItemAddSpeed = 0;
        gItemAddPower = 0;
        gItemAddGreen = 0;
        gItemAddDirt = 0;
        gItemAddRain = 0;
        gItemAddStarting = 0;
        gItemAddTurnRound = 0;
        gItemAddControl = 0;
        gItemAddHeart = 0;
        gItemAddOblique = 0;
        gItemAddClockwise = 0;
        gItemAddCounterClock = 0;
        // Credits and coin are separate fields: a slot that sets coin leaves any earlier credits
        // in place, and a slot that sets credits leaves any earlier coin in place.
        gItemAddCredits = 0L;
        gItemAddCoin = 0;
        // A value with no branch, such as 0 or 6 here, changes nothing for this slot.
        if (lHA == 1) gItemAddCredits = 20L;
        else if (lHA == 2)
        {
            gItemAddCoin = 5;
            gItemAddGreen += 2;
            gItemAddDirt += 2;
            gItemAddRain += 2;
        }
        else if (lHA == 3)
        {
            gItemAddCoin = 5;
            gItemAddStarting += 2;
            gItemAddTurnRound += 2;
            gItemAddControl += 2;
        }
        else if (lHA == 4)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddHeart += 2;
        }
        else if (lHA == 5)
        {
            gItemAddCoin = 5;
            gItemAddPower += 2;
            gItemAddOblique += 2;
        }
        // lHB only has the value 1 and never changes a stat.
        if (lHB == 1) gItemAddCredits = 20L;
        // From this slot on, several slots also pay 20 credits for the value 0, which replaces any
        // credit amount set by an earlier slot.
        if (lHC == 0) gItemAddCredits = 20L;
        else if (lHC == 1)
        {
            gItemAddCredits = 20L;
            gItemAddRain += 2;
            gItemAddStarting -= 2;
            gItemAddControl += 2;
        }
        else if (lHC == 2)
        {
            gItemAddCredits = 20L;
            gItemAddRain += 2;
            gItemAddStarting -= 2;
            gItemAddHeart += 2;
        }
        else if (lHC == 3)
        {
            gItemAddCoin = 2;
            gItemAddRain += 2;
            gItemAddControl += 2;
        }
        // Example: lHA = 4 gives coin 5, speed +2 and heart +2. Then lHD = 5 sets coin to 10 and
        // adds speed +2, so after both slots speed is 4, heart is 2 and coin is 10.
        if (lHD == 1) gItemAddCredits = 20L;
        else if (lHD == 2)
        {
            gItemAddCredits = 50L;
            gItemAddGreen += 2;
        }
        else if (lHD == 3)
        {
            gItemAddCredits = 50L;
            gItemAddDirt += 2;
        }
        else if (lHD == 4)
        {
            gItemAddCredits = 50L;
            gItemAddOblique += 5;
        }
        else if (lHD == 5)
        {
            gItemAddCoin = 10;
            gItemAddSpeed += 2;
        }
        else if (lHD == 6)
        {
            gItemAddCredits = 50L;
            gItemAddRain += 2;
        }
        else if (lHD == 7)
        {
            gItemAddCoin = 10;
            gItemAddPower += 2;
        }
        else if (lHD == 8)
        {
            gItemAddCoin = 5;
            gItemAddGreen += 2;
            gItemAddTurnRound += 2;
        }
        else if (lHD == 9)
        {
            gItemAddCoin = 5;
            gItemAddDirt += 2;
            gItemAddTurnRound += 2;
        }
        else if (lHD == 10)
        {
            gItemAddCoin = 10;
            gItemAddRain += 5;
        }
        else if (lHD == 11)
        {
            gItemAddCoin = 10;
            gItemAddStarting += 5;
        }
        else if (lHD == 12)
        {
            gItemAddCoin = 5;
            gItemAddGreen += 2;
            gItemAddDirt += 2;
        }
        // Entries here mix a gain with a penalty. For example, entry 7 takes 2 from green, adds 5
        // to dirt, takes 2 from starting and adds 2 to control.
        if (lHE == 0) gItemAddCredits = 20L;
        else if (lHE == 1)
        {
            gItemAddCredits = 20L;
            gItemAddStarting -= 2;
            gItemAddControl += 2;
        }
        else if (lHE == 2)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddStarting -= 2;
            gItemAddControl += 2;
        }
        else if (lHE == 3)
        {
            gItemAddCredits = 20L;
            gItemAddTurnRound -= 2;
            gItemAddControl += 2;
        }
        else if (lHE == 4)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddTurnRound -= 2;
            gItemAddControl += 2;
        }
        else if (lHE == 5)
        {
            gItemAddCredits = 20L;
            gItemAddStarting -= 2;
            gItemAddHeart += 2;
        }
        else if (lHE == 6)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddStarting -= 2;
            gItemAddHeart += 2;
        }
        else if (lHE == 7)
        {
            gItemAddCredits = 20L;
            gItemAddGreen -= 2;
            gItemAddDirt += 5;
            gItemAddStarting -= 2;
            gItemAddControl += 2;
        }
        else if (lHE == 8)
        {
            gItemAddCoin = 5;
            gItemAddGreen -= 2;
            gItemAddDirt += 5;
            gItemAddControl += 2;
        }
        else if (lHE == 9)
        {
            gItemAddCredits = 20L;
            gItemAddGreen -= 2;
            gItemAddDirt += 5;
            gItemAddStarting -= 2;
            gItemAddHeart += 2;
        }
        else if (lHE == 10)
        {
            gItemAddCoin = 5;
            gItemAddGreen -= 2;
            gItemAddDirt += 5;
            gItemAddHeart += 2;
        }
        // Negative adjustments can push a total below zero. For example, lHE = 1 and lHF = 3 leave
        // starting at -2 + 2 = 0, and with a third starting penalty the total would be -2.
        if (lHF == 0) gItemAddCredits = 20L;
        else if (lHF == 1)
        {
            gItemAddCredits = 20L;
            gItemAddTurnRound += 2;
            gItemAddHeart -= 2;
        }
        else if (lHF == 2)
        {
            gItemAddCoin = 2;
            gItemAddTurnRound += 2;
        }
        else if (lHF == 3)
        {
            gItemAddCredits = 20L;
            gItemAddStarting += 2;
            gItemAddHeart -= 2;
        }
        else if (lHF == 4)
        {
            gItemAddCoin = 2;
            gItemAddStarting += 2;
        }
        if (lHG == 0) gItemAddCredits = 20L;
        else if (lHG == 1)
        {
            gItemAddCredits = 20L;
            gItemAddTurnRound += 2;
            gItemAddControl -= 2;
        }
        else if (lHG == 2)
        {
            gItemAddCredits = 20L;
            gItemAddControl -= 2;
            gItemAddHeart += 2;
        }
        else if (lHG == 3)
        {
            gItemAddCoin = 5;
            gItemAddTurnRound += 2;
        }
        else if (lHG == 4)
        {
            gItemAddCoin = 5;
            gItemAddControl += 2;
        }
        // Entries 3 and 4 apply identical effects.
        if (lHH == 0) gItemAddCredits = 20L;
        else if (lHH == 1)
        {
            gItemAddCredits = 20L;
            gItemAddControl += 2;
            gItemAddHeart -= 2;
        }
        else if (lHH == 2)
        {
            gItemAddCoin = 2;
            gItemAddControl += 2;
        }
        else if (lHH == 3)
        {
            gItemAddCoin = 5;
            gItemAddSpeed -= 2;
            gItemAddPower += 2;
            gItemAddTurnRound += 2;
            gItemAddControl += 2;
        }
        else if (lHH == 4)
        {
            gItemAddCoin = 5;
            gItemAddSpeed -= 2;
            gItemAddPower += 2;
            gItemAddTurnRound += 2;
            gItemAddControl += 2;
        }
        else if (lHH == 5)
        {
            gItemAddCoin = 5;
            gItemAddSpeed -= 2;
            gItemAddPower += 2;
            gItemAddControl += 2;
            gItemAddHeart += 2;
        }
        // Entry 4 is the only entry in this slot that adds to the clockwise and counter-clockwise
        // fields instead of control.
        if (lHI == 0) gItemAddCredits = 20L;
        else if (lHI == 1)
        {
            gItemAddCoin = 10;
            gItemAddStarting += 2;
            gItemAddControl += 2;
            gItemAddHeart -= 2;
        }
        else if (lHI == 2)
        {
            gItemAddCoin = 10;
            gItemAddSpeed += 2;
            gItemAddControl += 2;
            gItemAddHeart -= 2;
        }
        else if (lHI == 3)
        {
            gItemAddCoin = 10;
            gItemAddPower += 2;
            gItemAddControl += 2;
            gItemAddHeart -= 2;
        }
        else if (lHI == 4)
        {
            gItemAddCoin = 10;
            gItemAddTurnRound += 2;
            gItemAddClockwise += 2;
            gItemAddCounterClock += 2;
        }
        // Every non-zero entry of this slot takes 5 from control.
        if (lHJ == 0) gItemAddCredits = 20L;
        else if (lHJ == 1)
        {
            gItemAddCredits = 20L;
            gItemAddSpeed += 2;
            gItemAddControl -= 5;
        }
        else if (lHJ == 2)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddStarting += 2;
            gItemAddControl -= 5;
        }
        else if (lHJ == 3)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddControl -= 5;
            gItemAddHeart += 2;
        }
        else if (lHJ == 4)
        {
            gItemAddCoin = 5;
            gItemAddSpeed += 2;
            gItemAddTurnRound += 2;
            gItemAddControl -= 5;
        }
        // Unlike the slots just above it, 0 here pays nothing; credits start at 1.
        if (lHK == 1) gItemAddCredits = 20L;
        else if (lHK == 2)
        {
            gItemAddCredits = 50L;
            gItemAddTurnRound += 5;
            gItemAddControl -= 2;
        }
        else if (lHK == 3)
        {
            gItemAddCoin = 2;
            gItemAddStarting += 2;
            gItemAddHeart += 2;
        }
        else if (lHK == 4)
        {
            gItemAddCoin = 2;
            gItemAddClockwise += 5;
            gItemAddCounterClock += 5;
        }
        else if (lHK == 5)
        {
            gItemAddCoin = 2;
            gItemAddHeart += 5;
        }
        else if (lHK == 6)
        {
            gItemAddCoin = 2;
            gItemAddStarting += 5;
        }
        else if (lHK == 7)
        {
            gItemAddCoin = 2;
            gItemAddControl += 2;
            gItemAddHeart += 2;
        }
        else if (lHK == 8)
        {
            gItemAddCredits = 50L;
            gItemAddStarting += 2;
        }
        else if (lHK == 9)
        {
            gItemAddCoin = 2;
            gItemAddTurnRound += 5;
        }
        else if (lHK == 10)
        {
            gItemAddCoin = 2;
            gItemAddTurnRound += 5;
            gItemAddHeart -= 5;
            gItemAddClockwise += 2;
            gItemAddCounterClock += 2;
        }
        // As the last slot, this one has final say over credits and coin: lHL = 0 leaves credits
        // at 20 even if an earlier slot set 50.
        if (lHL == 0) gItemAddCredits = 20L;
        else if (lHL == 1)
        {
            gItemAddCredits = 50L;
            gItemAddRain -= 5;
            gItemAddOblique += 2;
        }
        else if (lHL == 2)
        {
            gItemAddCoin = 2;
            gItemAddSpeed += 2;
            gItemAddRain -= 5;
            gItemAddOblique += 2;
        }
        else if (lHL == 3)
        {
            gItemAddCoin = 2;
            gItemAddPower += 2;
            gItemAddRain -= 5;
            gItemAddOblique += 2;
        }
    }

    /// <summary>
    /// Looks up the reward of a single item. lItem 1..12 corresponds to slot lHA..lHL of
    /// getItemValue, and lItemNo to that slot's entry. The credit and coin values match
    /// getItemValue entry for entry, but no stat field is touched.
    /// </summary>
    public static void getItemPrize(int lItem, int lItemNo)
    {
        // Only these two fields are reset, so at most one of them is non-zero afterward. An
        // unknown lItem or lItemNo leaves both at 0.
        gItemAddCredits = 0L;
        gItemAddCoin = 0;
        // Without braces, each else chain binds to the inner lItemNo test, so it runs only when
        // the outer lItem test holds.
        if (lItem == 1)
            if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCoin = 5;
            else if (lItemNo == 3) gItemAddCoin = 5;
            else if (lItemNo == 4) gItemAddCoin = 5;
            else if (lItemNo == 5) gItemAddCoin = 5;
        // Item 2 pays only for entry 1, the same as lHB in getItemValue.
        if (lItem == 2 && lItemNo == 1) gItemAddCredits = 20L;
        if (lItem == 3)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCredits = 20L;
            else if (lItemNo == 3) gItemAddCoin = 2;
        if (lItem == 4)
            if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCredits = 50L;
            else if (lItemNo == 3) gItemAddCredits = 50L;
            else if (lItemNo == 4) gItemAddCredits = 50L;
            else if (lItemNo == 5) gItemAddCoin = 10;
            else if (lItemNo == 6) gItemAddCredits = 50L;
            else if (lItemNo == 7) gItemAddCoin = 10;
            else if (lItemNo == 8) gItemAddCoin = 5;
            else if (lItemNo == 9) gItemAddCoin = 5;
            else if (lItemNo == 10) gItemAddCoin = 10;
            else if (lItemNo == 11) gItemAddCoin = 10;
            else if (lItemNo == 12) gItemAddCoin = 5;
        if (lItem == 5)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCoin = 5;
            else if (lItemNo == 3) gItemAddCredits = 20L;
            else if (lItemNo == 4) gItemAddCoin = 5;
            else if (lItemNo == 5) gItemAddCredits = 20L;
            else if (lItemNo == 6) gItemAddCoin = 5;
            else if (lItemNo == 7) gItemAddCredits = 20L;
            else if (lItemNo == 8) gItemAddCoin = 5;
            else if (lItemNo == 9) gItemAddCredits = 20L;
            else if (lItemNo == 10) gItemAddCoin = 5;
        if (lItem == 6)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCoin = 2;
            else if (lItemNo == 3) gItemAddCredits = 20L;
            else if (lItemNo == 4) gItemAddCoin = 2;
        if (lItem == 7)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCredits = 20L;
            else if (lItemNo == 3) gItemAddCoin = 5;
            else if (lItemNo == 4) gItemAddCoin = 5;
        if (lItem == 8)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCoin = 2;
            else if (lItemNo == 3) gItemAddCoin = 5;
            else if (lItemNo == 4) gItemAddCoin = 5;
            else if (lItemNo == 5) gItemAddCoin = 5;
        if (lItem == 9)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCoin = 10;
            else if (lItemNo == 2) gItemAddCoin = 10;
            else if (lItemNo == 3) gItemAddCoin = 10;
            else if (lItemNo == 4) gItemAddCoin = 10;
        if (lItem == 10)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCoin = 5;
            else if (lItemNo == 3) gItemAddCoin = 5;
            else if (lItemNo == 4) gItemAddCoin = 5;
        // Entries 2 and 8 are the only ones in this group that pay 50 credits.
        if (lItem == 11)
            if (lItemNo == 1) gItemAddCredits = 20L;
            else if (lItemNo == 2) gItemAddCredits = 50L;
            else if (lItemNo == 3) gItemAddCoin = 2;
            else if (lItemNo == 4) gItemAddCoin = 2;
            else if (lItemNo == 5) gItemAddCoin = 2;
            else if (lItemNo == 6) gItemAddCoin = 2;
            else if (lItemNo == 7) gItemAddCoin = 2;
            else if (lItemNo == 8) gItemAddCredits = 50L;
            else if (lItemNo == 9) gItemAddCoin = 2;
            else if (lItemNo == 10) gItemAddCoin = 2;
        // Item 12 pays 20 credits for entry 0 and 50 for entry 1; entries 2 and 3 pay 2 coin.
        if (lItem == 12)
            if (lItemNo == 0) gItemAddCredits = 20L;
            else if (lItemNo == 1) gItemAddCredits = 50L;
            else if (lItemNo == 2) gItemAddCoin = 2;
            else if (lItemNo == 3) gItemAddCoin = 2;
    }

    /// <summary>
    /// Always returns a two-element array. The first element holds up to lEachLineLen characters
    /// ending at the last space found within that limit, and the second holds the rest, which is
    /// not limited in length.
    /// </summary>
    public static string[] AdjuctEngName(string lOldEngName, int lEachLineLen)
    {
        string[] lLines = new string[2];
        int lBreakPos = lEachLineLen;
        // A name no longer than the limit is returned whole, with an empty second line.
        if (Len(lOldEngName) > lEachLineLen)
        {
            // Scans from the limit back to position 1 and breaks at the right-most space, so the
            // first line is as long as possible.
            for (int i = lBreakPos; i >= 1; i--)
            {
                if (Mid(lOldEngName, i, 1) == " ")
                {
                    // If no space is found, lBreakPos keeps the limit and the name is cut mid-word at
                    // exactly lEachLineLen characters.
                    lBreakPos = i;
                    break;
                }
            }
            // Example, with positions counted from 1 as the loop bounds imply: "Fast Runner Gold"
            // with limit 10 finds its space at 5. The first line takes 5 characters, "Fast " with
            // its trailing space, and the second line takes the remaining 11 characters from
            // position 6, "Runner Gold".
            lLines[0] = Left(lOldEngName, lBreakPos);
            // The length Len - lBreakPos takes everything after the break, so no characters are
            // lost between the two lines.
            lLines[1] = Mid(lOldEngName, lBreakPos + 1, Len(lOldEngName) - lBreakPos);
        }
        else
        {
            // An empty string is used rather than null, so callers can read both elements without
            // null checks.
            lLines[0] = lOldEngName;
            lLines[1] = string.Empty;
        }
        return lLines;
    }
}
