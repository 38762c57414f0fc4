/*
 * Keeps the horse roster as many parallel collections on PubF, one collection per attribute, where
 * the entry at a given index in each collection belongs to the same horse. PushHorseInfo appends
 * one default-valued slot to every attribute collection, and DeleteHorseInfo removes one index
 * from the same collections in the same order. Both touch every collection, so the collections
 * stay equal in length and aligned only while callers go through these two methods. After a
 * deletion, the shared gSelectHorseNo index is clamped so it still points inside the shortened
 * roster.
 */
using UnityEngine;

public partial class MainScrF : MonoBehaviour
{
    /// <summary>
    /// Appends a blank horse at the end of every attribute collection, so the new horse's index is
    /// the old length. A caller is expected to fill in the real values at that index afterwards.
    /// Adding a new attribute collection to PubF means adding a push here and a matching RemoveAt
    /// in DeleteHorseInfo; otherwise indices drift and one horse's values end up read as another's.
    /// </summary>
    public static void PushHorseInfo()
    {
        // Identity slots come first. Numeric attributes start at 0 and text attributes start at
        // string.Empty rather than null, so code that reads a freshly pushed horse gets a usable
        // value.
        PubF.gHORSortID.Push(0);
        PubF.gHORID.Push(0);
        PubF.gHORNo.Push(0);
        PubF.gHORName.Push(string.Empty);

        // Registration and last-race slots start at 0, so a new horse carries no race association
        // until one is written.
        PubF.gHORRegisterRaceCount.Push(0);
        PubF.gHORRegisterGroup.Push(0);
        PubF.gHORRegisterRaceNo.Push(0);
        PubF.gHORRegisterJOC_ID.Push(0);

        PubF.gHORLastRaceCount.Push(0);
        PubF.gHORLastRaceNo.Push(0);

        PubF.gHORPoint.Push(0);
        PubF.gHORAge.Push(0);
        PubF.gHORAgeCount.Push(0);
        PubF.gHORNoofRace.Push(0);
        PubF.gHORSex.Push(string.Empty);
        PubF.gHORPeriod.Push(string.Empty);

        // Several attributes come in pairs, such as Weight with BWeight1/BWeight2, MaxSpeed with
        // BMaxSpeed, and AllowTrain with BAllowTrain. Each member of a pair has its own
        // collection, and each starts at 0 independently.
        PubF.gHORWeight.Push(0);
        PubF.gHORBWeight1.Push(0);
        PubF.gHORBWeight2.Push(0);
        PubF.gHORBornFlag.Push(0);
        PubF.gHORMaxSpeed.Push(0);
        PubF.gHORBMaxSpeed.Push(0);
        PubF.gHORMinSpeed.Push(0);
        PubF.gHORBMinSpeed.Push(0);

        // TopSpeed is held as text, unlike the numeric speed slots around it, so it is pushed as
        // string.Empty.
        PubF.gHORTopSpeed.Push(string.Empty);

        PubF.gHORAllowTrain.Push(0);
        PubF.gHORBAllowTrain.Push(0);

        // The running-method slots mix types. RMPos is numeric, while RunningMethod,
        // BRunningMethod and GoodRM are strings.
        PubF.gHORDistance.Push(0);
        PubF.gHORMinDistance.Push(0);
        PubF.gHORMaxDistance.Push(0);
        PubF.gHORRunningMethod.Push(string.Empty);
        PubF.gHORBRunningMethod.Push(string.Empty);
        PubF.gHORRMPos.Push(0);
        PubF.gHORGoodRM.Push(string.Empty);

        // The next three runs use the same attribute order, from SpeedPer through Oblique: first
        // the current values, then their Max counterparts, then their Flag counterparts. Fit and
        // FitNo sit only in the first run. Keeping this order the same in DeleteHorseInfo makes a
        // missing pair easy to spot.
        PubF.gHORSpeedPer.Push(0);
        PubF.gHORPower.Push(0);
        PubF.gHORGreen.Push(0);
        PubF.gHORDirt.Push(0);
        PubF.gHORRain.Push(0);
        PubF.gHORStarting.Push(0);
        PubF.gHORControl.Push(0);
        PubF.gHORTurnRound.Push(0);
        PubF.gHORHeart.Push(0);
        PubF.gHORClockwise.Push(0);
        PubF.gHORCounterClock.Push(0);
        PubF.gHOROblique.Push(0);
        PubF.gHORFit.Push(0);
        PubF.gHORFitNo.Push(0);
        PubF.gHORMaxSpeedPer.Push(0);
        PubF.gHORMaxPower.Push(0);
        PubF.gHORMaxGreen.Push(0);
        PubF.gHORMaxDirt.Push(0);
        PubF.gHORMaxRain.Push(0);
        PubF.gHORMaxStarting.Push(0);
        PubF.gHORMaxControl.Push(0);
        PubF.gHORMaxTurnRound.Push(0);
        PubF.gHORMaxHeart.Push(0);
        PubF.gHORMaxClockwise.Push(0);
        PubF.gHORMaxCounterClock.Push(0);
        PubF.gHORMaxOblique.Push(0);
        PubF.gHORSpeedPerFlag.Push(0);
        PubF.gHORPowerFlag.Push(0);
        PubF.gHORGreenFlag.Push(0);
        PubF.gHORDirtFlag.Push(0);
        PubF.gHORRainFlag.Push(0);
        PubF.gHORStartingFlag.Push(0);
        PubF.gHORControlFlag.Push(0);
        PubF.gHORTurnRoundFlag.Push(0);
        PubF.gHORHeartFlag.Push(0);
        PubF.gHORClockwiseFlag.Push(0);
        PubF.gHORCounterClockFlag.Push(0);
        PubF.gHORObliqueFlag.Push(0);
        // The single-letter-suffixed slots, from HR and Hair through HL and HLColor, are plain
        // numeric entries that start at 0 like the rest.
        PubF.gHORHR.Push(0);
        PubF.gHORHair.Push(0);
        PubF.gHORHA.Push(0);
        PubF.gHORHB.Push(0);
        PubF.gHORHC.Push(0);
        PubF.gHORHD.Push(0);
        PubF.gHORHE.Push(0);
        PubF.gHORHF.Push(0);
        PubF.gHORHG.Push(0);
        PubF.gHORHH.Push(0);
        PubF.gHORHI.Push(0);
        PubF.gHORHJ.Push(0);
        PubF.gHORHK.Push(0);
        PubF.gHORHL.Push(0);
        PubF.gHORHLColor.Push(0);
        // The four item-level slots start at 0.
        PubF.gHORItemALevel.Push(0);
        PubF.gHORItemBLevel.Push(0);
        PubF.gHORItemCLevel.Push(0);
        PubF.gHORItemDLevel.Push(0);

        // BodyMark is the one text slot inside the appearance group. The colour and pattern slots
        // after it are numeric.
        PubF.gHORBodyMark.Push(string.Empty);

        PubF.gHORMarkColor1.Push(0);
        PubF.gHORMarkColor2.Push(0);
        PubF.gHORPattern.Push(0);
        PubF.gHORPatternColor.Push(0);
        PubF.gHORLineColor.Push(0);
        // Training, feeding and registration-month counters all start at 0.
        PubF.gHORTrain1.Push(0);
        PubF.gHORNoofTrain1.Push(0);
        PubF.gHORNoofTrain2.Push(0);
        PubF.gHORSpecialTrain1.Push(0);
        PubF.gHORTrainRaceCount.Push(0);
        PubF.gHORTrainRaceNo.Push(0);
        PubF.gHORTrainTime1.Push(0);
        PubF.gHORTrainTime2.Push(0);
        PubF.gHORTrainMonth.Push(0);
        PubF.gHOREatMonth.Push(0);
        PubF.gHORRegisterMonth.Push(0);

        PubF.gHORComment.Push(string.Empty);

        // Grade and current-race values start at 0, with CurRecord as a text slot in between.
        PubF.gHORGrade.Push(0);
        PubF.gHORGradePer.Push(0);
        PubF.gHORCurRaceCount.Push(0);

        PubF.gHORCurRecord.Push(string.Empty);

        PubF.gHORCurPoint.Push(0);

        // Per-grade result counters and placing counts start at 0, and so does the win amount.
        PubF.gHORINT.Push(0);
        PubF.gHORG1.Push(0);
        PubF.gHORG2.Push(0);
        PubF.gHORG3.Push(0);
        PubF.gHORFirst.Push(0);
        PubF.gHORSecond.Push(0);
        PubF.gHORThird.Push(0);
        PubF.gHORFourth.Push(0);
        PubF.gHORLost.Push(0);
        PubF.gHORCupINT.Push(0);
        PubF.gHORCupG1.Push(0);
        PubF.gHORCupG2.Push(0);
        PubF.gHORCupG3.Push(0);
        PubF.gHORWinAmount.Push(0);

        // The result, cup, special and king lists are stored as one string per horse rather than
        // as nested collections, so an empty list is string.Empty.
        PubF.gHORResultList.Push(string.Empty);
        PubF.gHORCupList.Push(string.Empty);
        PubF.gHORCupList2.Push(string.Empty);
        PubF.gHORCupList3.Push(string.Empty);
        PubF.gHORCupList4.Push(string.Empty);
        PubF.gHORSpecialList.Push(string.Empty);
        PubF.gHORSpecialList2.Push(string.Empty);
        PubF.gHORSpecialList3.Push(string.Empty);
        PubF.gHORSpecialList4.Push(string.Empty);
        PubF.gHORKingHorseList.Push(string.Empty);
        PubF.gHORTopHorse.Push(0);

        // Usage counters for food and items start at 0.
        PubF.gHORRunDebry.Push(0);
        PubF.gHORUseFood1.Push(0);
        PubF.gHORUseItem1.Push(0);
        PubF.gHORUseItem2.Push(0);
        PubF.gHORUseItem3.Push(0);
        PubF.gHORUseItem4.Push(0);

        // JockeyTime and BornDate are strings. The space before the parenthesis on BornDate has no
        // effect.
        PubF.gHORJockeyTime.Push(string.Empty);
        PubF.gHORBornDate.Push (string.Empty);

        // Breeding and status values that follow start at 0, and the Skill, Father and Mother
        // slots are text.
        PubF.gHORBorn.Push(0);
        PubF.gHORBreedPoint.Push(0);
        PubF.gHORHHCNo.Push(0);
        PubF.gHORCoinChamp_Count.Push(0);

        PubF.gHORSkill.Push(string.Empty);

        PubF.gHORTransferHorse.Push(0);
        PubF.gHORStatus.Push(0);

        PubF.gHORFather.Push(string.Empty);
        PubF.gHORMother.Push(string.Empty);

        // The ratio collections take float values, so they are pushed as 0f. The attribute
        // collections above them take int values.
        PubF.gHORSpeedRatio.Push(0f);
        PubF.gHORPowerRatio.Push(0f);
        PubF.gHORSortSPRatio.Push(0f);
        PubF.gHORStartingRatio.Push(0f);
        PubF.gHORTurnRoundRatio.Push(0f);
        PubF.gHORControlRatio.Push(0f);
        PubF.gHORSortSTCRatio.Push(0f);

        // Condition is the last numeric slot, followed by the texture slot, which is the only one
        // pushed as a reference value.
        PubF.gHORCondition.Push(0);
        // No base texture yet: the entry stays empty until one is made.
        PubF.gHORTexture.Push(null);

    }

    /// <summary>
    /// Removes the horse at index lArrNo from every attribute collection. Each removal shifts all
    /// later horses down by one index in that collection, which keeps them aligned only because
    /// every collection is shifted by the same call. lArrNo must be a valid index into all of them.
    /// </summary>
    public static void DeleteHorseInfo(int lArrNo)
    {
        // The order matches PushHorseInfo so that each push has its removal in the same position,
        // which makes a collection missing from one list easy to spot.
        PubF.gHORSortID.RemoveAt(lArrNo);
        PubF.gHORID.RemoveAt(lArrNo);
        PubF.gHORNo.RemoveAt(lArrNo);
        PubF.gHORName.RemoveAt(lArrNo);
        PubF.gHORRegisterRaceCount.RemoveAt(lArrNo);
        PubF.gHORRegisterGroup.RemoveAt(lArrNo);
        PubF.gHORRegisterRaceNo.RemoveAt(lArrNo);
        PubF.gHORRegisterJOC_ID.RemoveAt(lArrNo);
        PubF.gHORLastRaceCount.RemoveAt(lArrNo);
        PubF.gHORLastRaceNo.RemoveAt(lArrNo);
        PubF.gHORPoint.RemoveAt(lArrNo);
        PubF.gHORAge.RemoveAt(lArrNo);
        PubF.gHORAgeCount.RemoveAt(lArrNo);
        PubF.gHORNoofRace.RemoveAt(lArrNo);
        PubF.gHORSex.RemoveAt(lArrNo);
        PubF.gHORPeriod.RemoveAt(lArrNo);
        PubF.gHORWeight.RemoveAt(lArrNo);
        PubF.gHORBWeight1.RemoveAt(lArrNo);
        PubF.gHORBWeight2.RemoveAt(lArrNo);
        PubF.gHORBornFlag.RemoveAt(lArrNo);
        PubF.gHORMaxSpeed.RemoveAt(lArrNo);
        PubF.gHORBMaxSpeed.RemoveAt(lArrNo);
        PubF.gHORMinSpeed.RemoveAt(lArrNo);
        PubF.gHORBMinSpeed.RemoveAt(lArrNo);
        PubF.gHORTopSpeed.RemoveAt(lArrNo);
        PubF.gHORAllowTrain.RemoveAt(lArrNo);
        PubF.gHORBAllowTrain.RemoveAt(lArrNo);
        PubF.gHORDistance.RemoveAt(lArrNo);
        PubF.gHORMinDistance.RemoveAt(lArrNo);
        PubF.gHORMaxDistance.RemoveAt(lArrNo);
        PubF.gHORRunningMethod.RemoveAt(lArrNo);
        PubF.gHORBRunningMethod.RemoveAt(lArrNo);
        PubF.gHORRMPos.RemoveAt(lArrNo);
        PubF.gHORGoodRM.RemoveAt(lArrNo);
        PubF.gHORSpeedPer.RemoveAt(lArrNo);
        PubF.gHORPower.RemoveAt(lArrNo);
        PubF.gHORGreen.RemoveAt(lArrNo);
        PubF.gHORDirt.RemoveAt(lArrNo);
        PubF.gHORRain.RemoveAt(lArrNo);
        PubF.gHORStarting.RemoveAt(lArrNo);
        PubF.gHORControl.RemoveAt(lArrNo);
        PubF.gHORTurnRound.RemoveAt(lArrNo);
        PubF.gHORHeart.RemoveAt(lArrNo);
        PubF.gHORClockwise.RemoveAt(lArrNo);
        PubF.gHORCounterClock.RemoveAt(lArrNo);
        PubF.gHOROblique.RemoveAt(lArrNo);
        PubF.gHORFit.RemoveAt(lArrNo);
        PubF.gHORFitNo.RemoveAt(lArrNo);
        PubF.gHORMaxSpeedPer.RemoveAt(lArrNo);
        PubF.gHORMaxPower.RemoveAt(lArrNo);
        PubF.gHORMaxGreen.RemoveAt(lArrNo);
        PubF.gHORMaxDirt.RemoveAt(lArrNo);
        PubF.gHORMaxRain.RemoveAt(lArrNo);
        PubF.gHORMaxStarting.RemoveAt(lArrNo);
        PubF.gHORMaxControl.RemoveAt(lArrNo);
        PubF.gHORMaxTurnRound.RemoveAt(lArrNo);
        PubF.gHORMaxHeart.RemoveAt(lArrNo);
        PubF.gHORMaxClockwise.RemoveAt(lArrNo);
        PubF.gHORMaxCounterClock.RemoveAt(lArrNo);
        PubF.gHORMaxOblique.RemoveAt(lArrNo);
        PubF.gHORSpeedPerFlag.RemoveAt(lArrNo);
        PubF.gHORPowerFlag.RemoveAt(lArrNo);
        PubF.gHORGreenFlag.RemoveAt(lArrNo);
        PubF.gHORDirtFlag.RemoveAt(lArrNo);
        PubF.gHORRainFlag.RemoveAt(lArrNo);
        PubF.gHORStartingFlag.RemoveAt(lArrNo);
        PubF.gHORControlFlag.RemoveAt(lArrNo);
        PubF.gHORTurnRoundFlag.RemoveAt(lArrNo);
        PubF.gHORHeartFlag.RemoveAt(lArrNo);
        PubF.gHORClockwiseFlag.RemoveAt(lArrNo);
        PubF.gHORCounterClockFlag.RemoveAt(lArrNo);
        PubF.gHORObliqueFlag.RemoveAt(lArrNo);
        PubF.gHORHR.RemoveAt(lArrNo);
        PubF.gHORHair.RemoveAt(lArrNo);
        PubF.gHORHA.RemoveAt(lArrNo);
        PubF.gHORHB.RemoveAt(lArrNo);
        PubF.gHORHC.RemoveAt(lArrNo);
        PubF.gHORHD.RemoveAt(lArrNo);
        PubF.gHORHE.RemoveAt(lArrNo);
        PubF.gHORHF.RemoveAt(lArrNo);
        PubF.gHORHG.RemoveAt(lArrNo);
        PubF.gHORHH.RemoveAt(lArrNo);
        PubF.gHORHI.RemoveAt(lArrNo);
        PubF.gHORHJ.RemoveAt(lArrNo);
        PubF.gHORHK.RemoveAt(lArrNo);
        PubF.gHORHL.RemoveAt(lArrNo);
        PubF.gHORHLColor.RemoveAt(lArrNo);
        PubF.gHORItemALevel.RemoveAt(lArrNo);
        PubF.gHORItemBLevel.RemoveAt(lArrNo);
        PubF.gHORItemCLevel.RemoveAt(lArrNo);
        PubF.gHORItemDLevel.RemoveAt(lArrNo);
        PubF.gHORBodyMark.RemoveAt(lArrNo);
        PubF.gHORMarkColor1.RemoveAt(lArrNo);
        PubF.gHORMarkColor2.RemoveAt(lArrNo);
        PubF.gHORPattern.RemoveAt(lArrNo);
        PubF.gHORPatternColor.RemoveAt(lArrNo);
        PubF.gHORLineColor.RemoveAt(lArrNo);
        PubF.gHORTrain1.RemoveAt(lArrNo);
        PubF.gHORNoofTrain1.RemoveAt(lArrNo);
        PubF.gHORNoofTrain2.RemoveAt(lArrNo);
        PubF.gHORSpecialTrain1.RemoveAt(lArrNo);
        PubF.gHORTrainRaceCount.RemoveAt(lArrNo);
        PubF.gHORTrainRaceNo.RemoveAt(lArrNo);
        PubF.gHORTrainTime1.RemoveAt(lArrNo);
        PubF.gHORTrainTime2.RemoveAt(lArrNo);
        PubF.gHORTrainMonth.RemoveAt(lArrNo);
        PubF.gHOREatMonth.RemoveAt(lArrNo);
        PubF.gHORRegisterMonth.RemoveAt(lArrNo);
        PubF.gHORComment.RemoveAt(lArrNo);
        PubF.gHORGrade.RemoveAt(lArrNo);
        PubF.gHORGradePer.RemoveAt(lArrNo);
        PubF.gHORCurRaceCount.RemoveAt(lArrNo);
        PubF.gHORCurRecord.RemoveAt(lArrNo);
        PubF.gHORCurPoint.RemoveAt(lArrNo);
        PubF.gHORINT.RemoveAt(lArrNo);
        PubF.gHORG1.RemoveAt(lArrNo);
        PubF.gHORG2.RemoveAt(lArrNo);
        PubF.gHORG3.RemoveAt(lArrNo);
        PubF.gHORFirst.RemoveAt(lArrNo);
        PubF.gHORSecond.RemoveAt(lArrNo);
        PubF.gHORThird.RemoveAt(lArrNo);
        PubF.gHORFourth.RemoveAt(lArrNo);
        PubF.gHORLost.RemoveAt(lArrNo);
        PubF.gHORCupINT.RemoveAt(lArrNo);
        PubF.gHORCupG1.RemoveAt(lArrNo);
        PubF.gHORCupG2.RemoveAt(lArrNo);
        PubF.gHORCupG3.RemoveAt(lArrNo);
        PubF.gHORWinAmount.RemoveAt(lArrNo);
        PubF.gHORResultList.RemoveAt(lArrNo);
        PubF.gHORCupList.RemoveAt(lArrNo);
        PubF.gHORCupList2.RemoveAt(lArrNo);
        PubF.gHORCupList3.RemoveAt(lArrNo);
        PubF.gHORCupList4.RemoveAt(lArrNo);
        PubF.gHORSpecialList.RemoveAt(lArrNo);
        PubF.gHORSpecialList2.RemoveAt(lArrNo);
        PubF.gHORSpecialList3.RemoveAt(lArrNo);
        PubF.gHORSpecialList4.RemoveAt(lArrNo);
        PubF.gHORKingHorseList.RemoveAt(lArrNo);
        PubF.gHORTopHorse.RemoveAt(lArrNo);
        PubF.gHORRunDebry.RemoveAt(lArrNo);
        PubF.gHORUseFood1.RemoveAt(lArrNo);
        PubF.gHORUseItem1.RemoveAt(lArrNo);
        PubF.gHORUseItem2.RemoveAt(lArrNo);
        PubF.gHORUseItem3.RemoveAt(lArrNo);
        PubF.gHORUseItem4.RemoveAt(lArrNo);
        PubF.gHORJockeyTime.RemoveAt(lArrNo);
        PubF.gHORBornDate.RemoveAt(lArrNo);
        PubF.gHORBorn.RemoveAt(lArrNo);
        PubF.gHORBreedPoint.RemoveAt(lArrNo);
        PubF.gHORHHCNo.RemoveAt(lArrNo);
        PubF.gHORCoinChamp_Count.RemoveAt(lArrNo);
        PubF.gHORSkill.RemoveAt(lArrNo);
        PubF.gHORTransferHorse.RemoveAt(lArrNo);
        PubF.gHORStatus.RemoveAt(lArrNo);
        PubF.gHORFather.RemoveAt(lArrNo);
        PubF.gHORMother.RemoveAt(lArrNo);
        PubF.gHORSpeedRatio.RemoveAt(lArrNo);
        PubF.gHORPowerRatio.RemoveAt(lArrNo);
        PubF.gHORSortSPRatio.RemoveAt(lArrNo);
        PubF.gHORStartingRatio.RemoveAt(lArrNo);
        PubF.gHORTurnRoundRatio.RemoveAt(lArrNo);
        PubF.gHORControlRatio.RemoveAt(lArrNo);
        PubF.gHORSortSTCRatio.RemoveAt(lArrNo);
        PubF.gHORCondition.RemoveAt(lArrNo);
        // The texture slot is removed last, the same position it was added in PushHorseInfo.
        PubF.gHORTexture.RemoveAt(lArrNo);

        // gHORID's length stands for the roster size, which is valid because every collection was
        // just shortened by one. With an empty roster the selection is reset to 0 even though no
        // horse exists at that index, so readers must check the length first. Otherwise an
        // out-of-range selection is pulled back to the last horse. For example, with 3 horses and
        // gSelectHorseNo 2, deleting index 0 leaves a length of 2, and because 2 > 1 the selection
        // becomes 1. A selection that is still in range is left unchanged.
        if (PubF.gHORID.length <= 0)
            gSelectHorseNo = 0;
        else if (gSelectHorseNo > PubF.gHORID.length - 1)
            gSelectHorseNo = PubF.gHORID.length - 1;
    }
}
