/*
 * Holds the game's shared race data in static fields, along with the static routines that fill and
 * read it. getRaceList parses a built-in table of race rows into arrays indexed by group and race.
 * getCurRaceInfo chains each race's length in seconds from midnight server time to find the race
 * due next in the list of gNoofRaceList races, its neighbours, and the start times. The
 * registration checks, the prize and credit helpers and the points helpers read those arrays and
 * the gRAI* counters, so getRaceList and getCurRaceInfo must run first. The gRAC_* arrays hold one
 * slot per runner of a single race. CalBetPay turns their bet points into win, place, Q and PQ
 * odds using BetRnd noise. Prepare_Winner turns the results and winning distances into RunV's
 * finishing order and gaps.
 */
using UnityEngine;
using System;

[Serializable]
public class RaceF : MonoBehaviour
{
	/// <summary>
	/// Set by CalBetPay to the runner with the lowest rounded win odds. The place, Q and PQ fields
	/// below hold the same for place odds and for the pair with the lowest Q and PQ odds, where the
	/// first number is always the smaller.
	/// </summary>
	[NonSerialized]
	public static int gHotWinHorseNo = 0;
	[NonSerialized]
	public static int gHotPlaceHorseNo = 0;
	[NonSerialized]
	public static int gHotQHorseNo1 = 0;
	[NonSerialized]
	public static int gHotQHorseNo2 = 0;
	[NonSerialized]
	public static int gHotPQHorseNo1 = 0;
	[NonSerialized]
	public static int gHotPQHorseNo2 = 0;
	[NonSerialized]
	public static int gRaceTierceOpen = 0;
	[NonSerialized]
	public static long gRaceTierceJackpot = 0;
	[NonSerialized]
	public static int gRAW_CurCountry = 0;
	/// <summary>
	/// Number of whole four-hour blocks from the fixed epoch in getCurRaceInfo to the slot that
	/// holds the race found there. With gRAIRacNo it names that race. The Next and Last pairs name
	/// its neighbours and wrap into the adjacent count at race 1 and at race gNoofRaceList.
	/// </summary>
	[NonSerialized]
	public static long gRAICount = 0;
	[NonSerialized]
	public static long gRAINextCount = 0;
	[NonSerialized]
	public static long gRAINextRacNo = 0;
	[NonSerialized]
	public static long gRAILastCount = 0;
	[NonSerialized]
	public static long gRAILastRacNo = 0;
	/// <summary>
	/// Lower bounds used by the Round*Pay helpers: any computed odds below them are raised to
	/// exactly this value.
	/// </summary>
	[NonSerialized]
	public static float gBetMinWin = 1.1f;
	[NonSerialized]
	public static float gBetMinQ = 1.1f;
	[NonSerialized]
	public static float gBetMinPlace = 1.01f;
	[NonSerialized]
	public static float gBetMinPQ = 1.1f;
	/// <summary>
	/// First dimension of the per-race tables. getRaceList walks group rows 1 to gRL_Count - 1, and
	/// row 0 is never written.
	/// </summary>
	[NonSerialized]
	public static int gRL_Count = 5;
	/// <summary>
	/// Races in one cycle. Race arrays are sized one larger so race numbers 1..70 can be used
	/// directly as indexes. getCurRaceInfo also uses the literal 70 when it wraps, so the two
	/// values move together.
	/// </summary>
	[NonSerialized]
	public static int gNoofRaceList = 70;
	/// <summary>
	/// One-dimensional, so every group row parsed by getRaceList writes the same slot, and the
	/// value read last stays.
	/// </summary>
	[NonSerialized]
	public static int[] gRaceGroup = new int[RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[] gRaceNo = new int[RaceF.gNoofRaceList + 1];
	/// <summary>
	/// Length in seconds of each race, indexed [group, race]. getCurRaceInfo chains these into
	/// start times: race x starts once race x - 1 has run its length, and race 1 follows race
	/// gNoofRaceList.
	/// </summary>
	[NonSerialized]
	public static int[,] gRaceNoofSec = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	/// <summary>
	/// Filled with one of three language variants, picked by PubF.gLang in getRaceList;
	/// gRaceRacecourse below is chosen the same way.
	/// </summary>
	[NonSerialized]
	public static string[,] gRaceDesc = new string[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceDistance = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceLand = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static string[,] gRaceRacecourse = new string[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static string[,] gRaceLocation = new string[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	/// <summary>
	/// Class code per race. getClassStr, the two points tables and CalHorseWT treat 6, 7 and 8
	/// specially and handle every other value alike.
	/// </summary>
	[NonSerialized]
	public static int[,] gRaceClass = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	/// <summary>
	/// Flag per race. A value of 1 makes getClassStr return INT whatever the class and adds to
	/// PubF.gCurUserINT on a class-8 win. Only races with the flag at 0 can have their credits or
	/// prizes reduced through CheckGroupChampCount.
	/// </summary>
	[NonSerialized]
	public static int[,] gRaceInt = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceActionPoint = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceRegisterCredits = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceFirstCredits = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceSecondCredits = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceThirdCredits = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	/// <summary>
	/// Series id per race, counted by getSeriesRound.
	/// </summary>
	[NonSerialized]
	public static int[,] gRaceSeries = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static string[,] gRaceCondition = new string[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceWT = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceLeftRightTurn = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceGround = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceTurnRoundLevel = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceObliqueLevel = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int[,] gRaceNoofRacingHorse = new int[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	/// <summary>
	/// Start time of each race, written by getCurRaceInfo for the races it walks and for the
	/// gNoofRaceList - 1 races that follow the one it finds.
	/// </summary>
	[NonSerialized]
	public static DateTime[,] gRaceStartTime = new DateTime[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
	[NonSerialized]
	public static int gRaceWeather = 1;
	/// <summary>
	/// Parallel lists searched by CheckGroupFromRacCount: the race count at index i maps to the
	/// group at the same index of gRGS_Group, and index 0 is never examined.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRGS_RaceCount = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRGS_Group = new UnityScript.Lang.Array();
	[NonSerialized]
	public static string gRAW_RefreshTime = string.Empty;
	[NonSerialized]
	public static string gRAW_CurHorse = string.Empty;
	[NonSerialized]
	public static string gRAW_CurHorseStartDate = string.Empty;
	[NonSerialized]
	public static string gRAW_CurHorseEndDate = string.Empty;
	/// <summary>
	/// The gRAW_* lists, ButRaceWorld and gMDRaceWorld are parallel columns of one list.
	/// ClearRaceWorldList and PushRaceWorldList always change all of them together, so one row
	/// index means the same entry in each.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_No = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Desc = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Distance = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Land = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Ground = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Racecourse = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Class = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Int = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_ActionPoint = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_RegisterCredits = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_FirstCredits = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_SecondCredits = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_ThirdCredits = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Condition = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_WT = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_Weather = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gRAW_NoofRaceHorse = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array ButRaceWorld = new UnityScript.Lang.Array();
	[NonSerialized]
	public static UnityScript.Lang.Array gMDRaceWorld = new UnityScript.Lang.Array();
	[NonSerialized]
	public static int gRAIGroup = 1;
	[NonSerialized]
	public static int gRAIRacNo = 1;
	[NonSerialized]
	public static int gRAINextGroup = 1;
	[NonSerialized]
	public static int gRAILastGroup = 1;
	/// <summary>
	/// Start time of the race found by getCurRaceInfo, the first one not starting before server
	/// time. CheckisRacing and CheckRegisterStop compare it with now plus 30 seconds, and
	/// getDateTimeFromRacCount counts forward from it.
	/// </summary>
	[NonSerialized]
	public static DateTime gRaceStartTimeCur = DateTime.Now;
	/// <summary>
	/// Local-clock stamp of the last getCurRaceInfo pass; that method checks it against
	/// DateTime.Now before it recomputes.
	/// </summary>
	[NonSerialized]
	public static DateTime gLastGetRaceNoDate = DateTime.Now;
	[NonSerialized]
	public static bool gRaceStartCur = false;
	/// <summary>
	/// Per-runner arrays for the race at hand. Indexes 1..RunV.gNoofRacingHorse hold one runner
	/// each, the loops here never write slot 0, and ClearRacingData resets the used slots between
	/// races.
	/// </summary>
	[NonSerialized]
	public static int[] gRAC_No = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_HOR_ID = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_ID = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_FBID = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_JOC_ID = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Bet points per runner, the only input to CalBetPay's odds and to the gRAC_Prediction
	/// ranking.
	/// </summary>
	[NonSerialized]
	public static int[] gRAC_BetPoint = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// After CalBetPay this is read by getRaceFinger as a ranking: position i holds a runner
	/// number.
	/// </summary>
	[NonSerialized]
	public static int[] gRAC_Prediction = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Set by getRaceFinger: from 2 to 8 whenever BetRnd returns less than 1.
	/// </summary>
	[NonSerialized]
	public static int[] gRAC_NoofFinger = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_DrawNo = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Finishing position of each runner. A 0 means no result yet, which CheckRacingStart treats as
	/// not ready; Prepare_Winner inverts these values into RunV.gRacRunAIWinner.
	/// </summary>
	[NonSerialized]
	public static int[] gRAC_Result = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Gap per runner in hundredths, which Prepare_Winner scales by RunV.gRunHorseActualWidth.
	/// </summary>
	[NonSerialized]
	public static float[] gRAC_WinDistance = new float[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_USR_Name = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_BodyStyle = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_BodyColour0 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_BodyColour1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_BodyColour2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_SleeveStyle = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_SleeveColour0 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_SleeveColour1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_SleeveColour2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_CapStyle = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_CapColour0 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_CapColour1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_CapColour2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_INT = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_G1 = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_First = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_NoofRace = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_NoofTopTrainer = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static long[] gRAC_USR_NoofTopHorse = new long[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_Name = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_WT = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Point = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Age = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_NoofRace = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_Sex = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Weight = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Starting = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Control = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_TurnRound = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_MaxSpeed = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_MinSpeed = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_TopSpeed = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Distance = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_RunningMethod = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_ChangeRunningMethod = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_RMPos = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Green = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Dirt = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Rain = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HR = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Hair = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HA = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HB = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HC = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HD = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HE = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HF = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HG = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HH = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HI = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HJ = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HK = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HL = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_HLColor = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_BodyMark = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_MarkColor1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_MarkColor2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Pattern = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_PatternColor = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_LineColor = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_Father = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_Mother = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_NoofTrain1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_NoofTrain2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Fire = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_TopHorse = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_INT = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_G1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_First = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_ResultList = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_ID = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_Position = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_GRP_Name = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_NoofTopGroup = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_INT = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_G1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_TopCup1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_TopCup2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_TopCup3 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_TopCup10 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_USR_TopCup13 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_TopCup5 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_TopCup6 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_GRP_TopCup12 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static string[] gRAC_HOR_Comment = new string[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Condition = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Adj1 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Adj2 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Adj3 = new int[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static int[] gRAC_HOR_Adj4 = new int[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Rounded odds from CalBetPay, one per runner; gRAC_BetPlace below is the place counterpart.
	/// </summary>
	[NonSerialized]
	public static float[] gRAC_BetWin = new float[RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static float[] gRAC_BetPlace = new float[RunV.gMaxRacingHorse + 1];
	/// <summary>
	/// Pair odds from CalBetPay, filled only for [p1, p2] with p1 &lt; p2. The mirrored cells and
	/// row and column 0 keep whatever they held.
	/// </summary>
	[NonSerialized]
	public static float[,] gRAC_BetQ = new float[RunV.gMaxRacingHorse + 1, RunV.gMaxRacingHorse + 1];
	[NonSerialized]
	public static float[,] gRAC_BetPQ = new float[RunV.gMaxRacingHorse + 1, RunV.gMaxRacingHorse + 1];
	
	/// <summary>
	/// Maps a race's class and INT flag to a label. An lInt of 1 wins over any class and gives INT;
	/// otherwise classes 6, 7 and 8 give GIII, GII and GI, and any other class gives an empty
	/// string.
	/// </summary>
	public static string getClassStr(int lClass, int lInt)
	{
		string tStr = string.Empty;
		
		if (lInt == 1) {
			tStr = "INT";
		} else if (lClass == 6) {
			tStr = "GIII";
		} else if (lClass == 7) {
			tStr = "GII";
		} else if (lClass == 8) {
			tStr = "GI";
		}
		return tStr;
	}
	
	/// <summary>
	/// Parses the built-in race table into the gRace* arrays. Each row is split by PubF.getData2 on
	/// PubF.gSep and read strictly by position, so adding or removing a field shifts every later
	/// value. The order read is: group, race number, seconds, three description variants, distance,
	/// land, three racecourse variants, location, class, INT flag, action points, register, first,
	/// second and third credits, series, condition, WT, left or right turn, ground, turn-round
	/// level, oblique level and runner count.
	/// </summary>
	public static void getRaceList()
	{
		// Indexed [group, race] like the destination arrays, so a row's position in this table
		// decides where its values land.
		string[,] tStrAry = new string[RaceF.gRL_Count, RaceF.gNoofRaceList + 1];
		int i = 0;
		
		tStrAry[1, 1] = "1\u001F1\u001F180\u001F17 E6B299E794B0E79FADE98094E98CA6E6A899\u001D\u001F17 E6B299E794B0E79FADE98094E994A6E6A087\u001D\u001FSha Tin Sprint Trophy\u001F1000\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F6\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F0\u001F\u001F0\u001F1\u001F1\u001F0\u001F0\u001F14\u001F";
		tStrAry[1, 2] = "1\u001F2\u001F190\u001F14 E8B791E9A6ACE59CB0E98CA6E6A899\u001D\u001F14 E8B791E9A9ACE59CB0E994A6E6A087\u001D\u001FHappy Valley Stakes\u001F1650\u001F2\u001F8 E8B791E9A6ACE59CB0\u001D\u001F8 E8B791E9A9ACE59CB0\u001D\u001FHappy Valley\u001FHKG\u001F6\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F0\u001F\u001F0\u001F1\u001F1\u001F4\u001F1\u001F14\u001F";
		tStrAry[1, 3] = "1\u001F3\u001F180\u001F14 E98A80E68B96E99E8BE98CA6E6A899\u001D\u001F14 E993B6E68B96E99E8BE994A6E6A087\u001D\u001FSilver Slipper Stakes\u001F1100\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F5\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 4] = "1\u001F4\u001F180\u001F11 E6B2B3E59F8EE8AE93E8B3BD\u001D\u001F11 E6B2B3E59F8EE8AEA9E8B59B\u001D\u001FRiver City H.\u001F1800\u001F7\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F6\u001F0\u001F2\u001F12\u001F120\u001F24\u001F12\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F0\u001F12\u001F";
		tStrAry[1, 5] = "1\u001F5\u001F180\u001F17 E88196E69D9CE69687E9AB98E98CA6E6A899\u001D\u001F17 E59CA3E69D9CE69687E9AB98E994A6E6A087\u001D\u001FSan Domenico Stakes\u001F1100\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 6] = "1\u001F6\u001F240\u001F17 E4BAACE5A3ABE9A093E59F8EE98CA6E6A899\u001D\u001F17 E4BAACE5A3ABE9A1BFE59F8EE994A6E6A087\u001D\u001FKingston Town Stakes\u001F2000\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 7] = "1\u001F7\u001F190\u001F17 E983BDE69687E68B96E99E8BE9A090E8B3BD\u001D\u001F17 E983BDE69687E68B96E99E8BE9A284E8B59B\u001D\u001FToddy Slipper Trial\u001F1200\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 8] = "1\u001F8\u001F180\u001F14 E5A4AAE999BDE7A59EE98CA6E6A899\u001D\u001F14 E5A4AAE998B3E7A59EE994A6E6A087\u001D\u001FApollo Stakes\u001F1400\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 9] = "1\u001F9\u001F190\u001F20 E799BEE980B1E5B9B4E7B480E5BFB5E98A80E793B6\u001D\u001F20 E799BEE591A8E5B9B4E7BAAAE5BFB5E993B6E793B6\u001D\u001FCentenary Vase\u001F1800\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F6\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 10] = "1\u001F10\u001F180\u001F11 E5B1B1E580ABE8AE93E8B3BD\u001D\u001F11 E5B1B1E4BCA6E8AEA9E8B59B\u001D\u001FSharon Stakes\u001F1500\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 11] = "1\u001F11\u001F240\u001F11 E5928CE5B9B3E98CA6E6A899\u001D\u001F11 E5928CE5B9B3E994A6E6A087\u001D\u001FPeaceful Stakes\u001F1100\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 12] = "1\u001F12\u001F190\u001F14 E882B2E9A6ACE5A0B4E98CA6E6A899\u001D\u001F14 E882B2E9A9ACE59CBAE994A6E6A087\u001D\u001FArrowfield Stud Stakes\u001F2000\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F0\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 13] = "1\u001F13\u001F180\u001F17 E9A6ACE69C83E4B880E593A9E98CA6E6A899\u001D\u001F17 E9A9ACE4BC9AE4B880E593A9E994A6E6A087\u001D\u001FJockey Club Mile\u001F1600\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F7\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 14] = "1\u001F14\u001F180\u001F17 E9A699E6B19FE8B3BDE9A6ACE98CA6E6A899\u001D\u001F17 E9A699E6B19FE8B59BE9A9ACE994A6E6A087\u001D\u001FHong Kong Race Stakes\u001F2000\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 15] = "1\u001F15\u001F180\u001F20 E998BFE9878CE5A3ABE983BDE5BEB7E8AE93E8B3BD\u001D\u001F20 E998BFE9878CE5A3ABE983BDE5BEB7E8AEA9E8B59B\u001D\u001FAristotle H\u001F1200\u001F8\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F6\u001F0\u001F2\u001F12\u001F120\u001F24\u001F12\u001F6\u001F\u001F0\u001F2\u001F2\u001F1\u001F0\u001F12\u001F";
		tStrAry[1, 16] = "1\u001F16\u001F270\u001F11 E9AB98E79B88E98CA6E6A899\u001D\u001F11 E9AB98E79B88E994A6E6A087\u001D\u001FGlowing Stakes\u001F1800\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 17] = "1\u001F17\u001F180\u001F17 E9A699E6B8AFE68993E590A1E5A4A7E8B3BD\u001D\u001F17 E9A699E6B8AFE68993E590A1E5A4A7E8B59B\u001D\u001FHong Kong Derby\u001F2000\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F12\u001F240\u001F2400\u001F480\u001F240\u001F0\u001FA4/\u001F126\u001F1\u001F1\u001F2\u001F0\u001F14\u001F";
		tStrAry[1, 18] = "1\u001F18\u001F190\u001F11 E890ACE6A882E98CA6E6A899\u001D\u001F11 E4B887E4B990E994A6E6A087\u001D\u001FPrix la Maillot\u001F1400\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F4\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 19] = "1\u001F19\u001F190\u001F20 E5B7B4E9BB8EE5B882E8ADB0E69C83E5A4A7E8B3BD\u001D\u001F20 E5B7B4E9BB8EE5B882E8AEAEE4BC9AE5A4A7E8B59B\u001D\u001FPrix du Conseil de Paris\u001F2400\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 20] = "1\u001F20\u001F190\u001F14 E9A6ACE5858BE696AFE98CA6E6A899\u001D\u001F14 E9A9ACE5858BE696AFE994A6E6A087\u001D\u001FMarcus Stakes\u001F1300\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 21] = "1\u001F21\u001F180\u001F11 E79BAEE9BB91E7B480E5BFB5\u001D\u001F11 E79BAEE9BB91E7BAAAE5BFB5\u001D\u001FMeguro Kinen\u001F2400\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F2\u001F16\u001F";
		tStrAry[1, 22] = "1\u001F22\u001F180\u001F11 E6A0B9E5B2B8E98CA6E6A899\u001D\u001F11 E6A0B9E5B2B8E994A6E6A087\u001D\u001FNegishi Stakes\u001F1400\u001F5\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F3\u001F\u001F0\u001F2\u001F2\u001F1\u001F2\u001F16\u001F";
		tStrAry[1, 23] = "1\u001F23\u001F270\u001F17 E8B7AFE69893E7B6ADE788BEE8AE93E8B3BD\u001D\u001F17 E8B7AFE69893E7BBB4E5B094E8AEA9E8B59B\u001D\u001FLouisville H.\u001F2400\u001F7\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F6\u001F0\u001F2\u001F12\u001F120\u001F24\u001F12\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F0\u001F12\u001F";
		tStrAry[1, 24] = "1\u001F24\u001F180\u001F14 E882AFE5A194E59FBAE68993E590A1\u001D\u001F14 E882AFE5A194E59FBAE68993E590A1\u001D\u001FKentucky Derby\u001F2000\u001F8\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F8\u001F0\u001F8\u001F160\u001F1600\u001F320\u001F160\u001F0\u001FA3/\u001F126\u001F2\u001F2\u001F1\u001F0\u001F12\u001F";
		tStrAry[1, 25] = "1\u001F25\u001F190\u001F14 E98791E68B96E99E8BE5A4A7E8B3BD\u001D\u001F14 E98791E68B96E99E8BE5A4A7E8B59B\u001D\u001FGolden Slipper\u001F1200\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F5\u001FW1/A2/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 26] = "1\u001F26\u001F190\u001F14 E99F8BE5A3ABE799BBE98CA6E6A899\u001D\u001F14 E99FA6E5A3ABE799BBE994A6E6A087\u001D\u001FPrix Wildenstein\u001F1600\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F4\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 27] = "1\u001F27\u001F190\u001F8 E7B2BEE88BB1E7A297\u001D\u001F8 E7B2BEE88BB1E7A297\u001D\u001FPremier Bowl\u001F1200\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F7\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 28] = "1\u001F28\u001F190\u001F11 E998BFE6A0B9E5BBB7E79B83\u001D\u001F11 E998BFE6A0B9E5BBB7E69DAF\u001D\u001FCopa Republica Argentina\u001F2400\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F2\u001F16\u001F";
		tStrAry[1, 29] = "1\u001F29\u001F190\u001F11 E6AF8EE697A5E78E8BE586A0\u001D\u001F11 E6AF8EE697A5E78E8BE586A0\u001D\u001FMainichi Okan\u001F1800\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F2\u001F16\u001F";
		tStrAry[1, 30] = "1\u001F30\u001F270\u001F17 E982B1E59089E788BEE59C92E98CA6E6A899\u001D\u001F17 E982B1E59089E5B094E59BADE994A6E6A087\u001D\u001FChurchill Downs H.\u001F1400\u001F8\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F7\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F6\u001F\u001F0\u001F2\u001F2\u001F1\u001F0\u001F12\u001F";
		tStrAry[1, 31] = "1\u001F31\u001F190\u001F11 E697A5E69CACE68993E590A1\u001D\u001F11 E697A5E69CACE68993E590A1\u001D\u001FTokyo Yushun (JPN Derby)\u001F2400\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F8\u001F0\u001F15\u001F400\u001F4000\u001F800\u001F400\u001F0\u001FA3/\u001F126\u001F2\u001F1\u001F2\u001F2\u001F18\u001F";
		tStrAry[1, 32] = "1\u001F32\u001F190\u001F14 E998BFE7A98DE696AFE98CA6E6A899\u001D\u001F14 E998BFE7A7AFE696AFE994A6E6A087\u001D\u001FArjashi Stakes\u001F1500\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 33] = "1\u001F33\u001F250\u001F11 E9A696E6BC94E98CA6E6A899\u001D\u001F11 E9A696E6BC94E994A6E6A087\u001D\u001FPremiere\u001F1200\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 34] = "1\u001F34\u001F190\u001F23 E799BEE980B1E5B9B4E7B480E5BFB5E79FADE98094E79B83\u001D\u001F23 E799BEE591A8E5B9B4E7BAAAE5BFB5E79FADE98094E69DAF\u001D\u001FCentenary Sprint Cup\u001F1000\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F5\u001F70\u001F700\u001F140\u001F70\u001F2\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 35] = "1\u001F35\u001F180\u001F11 E5B1B1E5B497E98CA6E6A899\u001D\u001F11 E5B1B1E5B297E994A6E6A087\u001D\u001FHill Stakes\u001F1900\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 36] = "1\u001F36\u001F250\u001F8 E59C8BE685B6E79B83\u001D\u001F8 E59BBDE5BA86E69DAF\u001D\u001FNational Day Cup\u001F1400\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F6\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 37] = "1\u001F37\u001F190\u001F8 E891A3E4BA8BE79B83\u001D\u001F8 E891A3E4BA8BE69DAF\u001D\u001FStewards' Cup\u001F1600\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F5\u001F70\u001F700\u001F140\u001F70\u001F1\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 38] = "1\u001F38\u001F180\u001F11 E7A68FE4BC8AE98CA6E6A899\u001D\u001F11 E7A68FE4BC8AE994A6E6A087\u001D\u001FPrix Feye\u001F2400\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 39] = "1\u001F39\u001F250\u001F14 E5A9A6E5A5B3E98A80E8A28BE8B3BD\u001D\u001F14 E5A687E5A5B3E993B6E8A28BE8B59B\u001D\u001FLadies' Purse\u001F1800\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F6\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 40] = "1\u001F40\u001F180\u001F17 E4B8BBE5B8ADE79FADE98094E98CA6E6A899\u001D\u001F17 E4B8BBE5B8ADE79FADE98094E994A6E6A087\u001D\u001FChairman's Sprint Stakes\u001F1200\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F5\u001F70\u001F700\u001F140\u001F70\u001F2\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 41] = "1\u001F41\u001F180\u001F14 E6ADA6E894B5E9878EE98CA6E6A899\u001D\u001F14 E6ADA6E894B5E9878EE994A6E6A087\u001D\u001FMusashino Stakes\u001F1600\u001F5\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F3\u001F\u001F0\u001F2\u001F2\u001F1\u001F2\u001F16\u001F";
		tStrAry[1, 42] = "1\u001F42\u001F250\u001F11 E69DBEE6A8B9E5A4A7E8B3BD\u001D\u001F11 E69DBEE6A091E5A4A7E8B59B\u001D\u001FPrix Le Pin\u001F1400\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 43] = "1\u001F43\u001F180\u001F11 E9A699E6B8AFE98791E79B83\u001D\u001F11 E9A699E6B8AFE98791E69DAF\u001D\u001FHong Kong Gold Cup\u001F2000\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F5\u001F70\u001F700\u001F140\u001F70\u001F1\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F2\u001F0\u001F14\u001F";
		tStrAry[1, 44] = "1\u001F44\u001F180\u001F14 E586ACE4BAACE8A898E88085E79B83\u001D\u001F14 E586ACE4BAACE8AEB0E88085E69DAF\u001D\u001FWinter Journalist Hai\u001F1600\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F2\u001F16\u001F";
		tStrAry[1, 45] = "1\u001F45\u001F250\u001F14 E5B88CE5BAA6E88FAFE5A4A7E8B3BD\u001D\u001F14 E5B88CE5BAA6E58D8EE5A4A7E8B59B\u001D\u001FPrix Hedou\u001F2400\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 46] = "1\u001F46\u001F190\u001F20 E5A5B3E79A87E98A80E7A6A7E7B480E5BFB5E79B83\u001D\u001F20 E5A5B3E79A87E993B6E7A6A7E7BAAAE5BFB5E69DAF\u001D\u001FQueen's Silver Jubi. Cup\u001F1400\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F5\u001F70\u001F700\u001F140\u001F70\u001F2\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 47] = "1\u001F47\u001F190\u001F8 E9A6ACE69C83E79B83\u001D\u001F8 E9A9ACE4BC9AE69DAF\u001D\u001FJockey Club Cup\u001F2000\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F7\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F2\u001F0\u001F14\u001F";
		tStrAry[1, 48] = "1\u001F48\u001F250\u001F17 E4BAACE78E8BE79B83E698A5E5ADA3E79B83\u001D\u001F17 E4BAACE78E8BE69DAFE698A5E5ADA3E69DAF\u001D\u001FKeio Hai Spring Cup\u001F1400\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F2\u001F16\u001F";
		tStrAry[1, 49] = "1\u001F49\u001F240\u001F17 E586A0E8BB8DE69AA8E58DA1E789B9E79B83\u001D\u001F17 E586A0E5869BE69AA8E58DA1E789B9E69DAF\u001D\u001FChampions & Carter Cup\u001F2400\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F8\u001F0\u001F5\u001F70\u001F700\u001F140\u001F70\u001F1\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F2\u001F0\u001F14\u001F";
		tStrAry[1, 50] = "1\u001F50\u001F180\u001F20 E59388E7B6ADE5A89CE99B8CE9A6ACE98CA6E6A899\u001D\u001F20 E59388E7BBB4E5A89CE99B8CE9A9ACE994A6E6A087\u001D\u001FHarvana Distaff H\u001F1400\u001F8\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F8\u001F0\u001F5\u001F60\u001F600\u001F120\u001F60\u001F6\u001FW1/A3+/\u001F126\u001F2\u001F2\u001F1\u001F0\u001F12\u001F";
		tStrAry[1, 51] = "1\u001F51\u001F240\u001F29 E982B1E59089E788BEE59C92E88D89E59CB0E79FADE98094E98CA6E6A899\u001D\u001F29 E982B1E59089E5B094E59BADE88D89E59CB0E79FADE98094E994A6E6A087\u001D\u001FTurf Sprint S.\u001F1000\u001F7\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F6\u001F0\u001F2\u001F12\u001F120\u001F24\u001F12\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F0\u001F12\u001F";
		tStrAry[1, 52] = "1\u001F52\u001F220\u001F17 E6B395E59C8BE4BA8CE58D83E5A085E5B0BC\u001D\u001F17 E6B395E59BBDE4BA8CE58D83E59D9AE5B0BC\u001D\u001FFrench 2000 Guineas\u001F1600\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F8\u001F0\u001F5\u001F90\u001F900\u001F180\u001F90\u001F4\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F20\u001F";
		tStrAry[1, 53] = "1\u001F53\u001F220\u001F11 E5AFB6E79FB3E98CA6E6A899\u001D\u001F11 E5AE9DE79FB3E994A6E6A087\u001D\u001FThe Diamond\u001F2400\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F0\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 54] = "1\u001F54\u001F190\u001F14 E5858BE68B89E5858BE8AE93E8B3BD\u001D\u001F14 E5858BE68B89E5858BE8AEA9E8B59B\u001D\u001FClark H.\u001F1800\u001F8\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F8\u001F0\u001F5\u001F60\u001F600\u001F120\u001F60\u001F0\u001FW1/A3+/\u001F126\u001F2\u001F2\u001F1\u001F0\u001F12\u001F";
		tStrAry[1, 55] = "1\u001F55\u001F240\u001F11 E4B8BBE5B8ADE98CA6E6A899\u001D\u001F11 E4B8BBE5B8ADE994A6E6A087\u001D\u001FChairman's Trophy\u001F1600\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F7\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 56] = "1\u001F56\u001F240\u001F11 E6A0B9E588A9E98CA6E6A899\u001D\u001F11 E6A0B9E588A9E994A6E6A087\u001D\u001FPrix des Sablons\u001F2100\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F8\u001F0\u001F5\u001F90\u001F900\u001F180\u001F90\u001F0\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F20\u001F";
		tStrAry[1, 57] = "1\u001F57\u001F180\u001F11 E4BA8CE69C88E98CA6E6A899\u001D\u001F11 E4BA8CE69C88E994A6E6A087\u001D\u001FFebruary Stakes\u001F1600\u001F5\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F3\u001FW1/A3+/\u001F126\u001F2\u001F2\u001F1\u001F2\u001F18\u001F";
		tStrAry[1, 58] = "1\u001F58\u001F250\u001F14 E688B4E88A99E88E89E98CA6E6A899\u001D\u001F14 E688B4E88A99E88E89E994A6E6A087\u001D\u001FPrix Daph Chloe\u001F1800\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F6\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 59] = "1\u001F59\u001F190\u001F14 E7A78BE5ADA3E5A4A9E79A87E8B39E\u001D\u001F14 E7A78BE5ADA3E5A4A9E79A87E8B58F\u001D\u001FTenno Sho (Autumn)\u001F2000\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F0\u001FW1/A3+/\u001F126\u001F2\u001F1\u001F2\u001F2\u001F18\u001F";
		tStrAry[1, 60] = "1\u001F60\u001F240\u001F17 E9A6ACE69C83E79FADE98094E98CA6E6A899\u001D\u001F17 E9A9ACE4BC9AE79FADE98094E994A6E6A087\u001D\u001FJockey Club Sprint\u001F1200\u001F1\u001F5 E6B299E794B0\u001D\u001F5 E6B299E794B0\u001D\u001FSha Tin\u001FHKG\u001F7\u001F0\u001F3\u001F20\u001F200\u001F40\u001F20\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F14\u001F";
		tStrAry[1, 61] = "1\u001F61\u001F190\u001F20 E7B6ADE5A49AE588A9E4BA9EE4B880E593A9E8B3BD\u001D\u001F20 E7BBB4E5A49AE588A9E4BA9AE4B880E593A9E8B59B\u001D\u001FVictoria Mile\u001F1600\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F0\u001FW1/A3+/\u001F126\u001F2\u001F1\u001F2\u001F2\u001F18\u001F";
		tStrAry[1, 62] = "1\u001F62\u001F240\u001F11 E78886E7ABB9E8AE93E8B3BD\u001D\u001F11 E78886E7ABB9E8AEA9E8B59B\u001D\u001FFirecracker H\u001F1600\u001F7\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F7\u001F0\u001F3\u001F16\u001F160\u001F32\u001F16\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F0\u001F12\u001F";
		tStrAry[1, 63] = "1\u001F63\u001F190\u001F20 E696B0E7A68FE7B693E585B8E88D89E59CB0E8B3BD\u001D\u001F20 E696B0E7A68FE7BB8FE585B8E88D89E59CB0E8B59B\u001D\u001FTurf Classic S\u001F1800\u001F7\u001F11 E982B1E59089E788BEE59C92\u001D\u001F11 E982B1E59089E5B094E59BAD\u001D\u001FChurchill D\u001FUSA\u001F8\u001F0\u001F5\u001F60\u001F600\u001F120\u001F60\u001F0\u001FW1/A3+/\u001F126\u001F2\u001F1\u001F2\u001F0\u001F12\u001F";
		tStrAry[1, 64] = "1\u001F64\u001F240\u001F14 E5A48FE8919BE789B9E98CA6E6A899\u001D\u001F14 E5A48FE8919BE789B9E994A6E6A087\u001D\u001FPrix Hardcourt\u001F2000\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F7\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 65] = "1\u001F65\u001F180\u001F17 E4BD90E6B2BBE8908AE5BEB7E98CA6E6A899\u001D\u001F17 E4BD90E6B2BBE88EB1E5BEB7E994A6E6A087\u001D\u001FRichard Rider\u001F1500\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F5\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		tStrAry[1, 66] = "1\u001F66\u001F230\u001F8 E89189E6A3AEE79B83\u001D\u001F8 E58FB6E6A3AEE69DAF\u001D\u001FEpsom Cup\u001F1800\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F6\u001F0\u001F3\u001F24\u001F240\u001F48\u001F24\u001F0\u001F\u001F0\u001F2\u001F1\u001F2\u001F2\u001F16\u001F";
		tStrAry[1, 67] = "1\u001F67\u001F230\u001F11 E6A3AEE69E97E5A4A7E8B3BD\u001D\u001F11 E6A3AEE69E97E5A4A7E8B59B\u001D\u001FPrix de la Foret\u001F1400\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F8\u001F0\u001F5\u001F90\u001F900\u001F180\u001F90\u001F0\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F20\u001F";
		tStrAry[1, 68] = "1\u001F68\u001F230\u001F17 E6B395E5BC8FE586A0E8BB8DE4B880E593A9\u001D\u001F17 E6B395E5BC8FE586A0E5869BE4B880E593A9\u001D\u001FPrix De Longchamp\u001F1600\u001F9\u001F5 E99A86E5B09A\u001D\u001F5 E99A86E5B09A\u001D\u001FLongchamp\u001FFRA\u001F8\u001F0\u001F5\u001F90\u001F900\u001F180\u001F90\u001F0\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F20\u001F";
		tStrAry[1, 69] = "1\u001F69\u001F230\u001F23 E69DB1E6B48BE99BBBE8A696E58FB0E4B880E593A9E8B3BD\u001D\u001F23 E69DB1E6B48BE794B5E8A786E58FB0E4B880E593A9E8B59B\u001D\u001FJPN Station Mile Cup\u001F1600\u001F4\u001F5 E69DB1E4BAAC\u001D\u001F5 E4B89CE4BAAC\u001D\u001FTokyo\u001FJPN\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F0\u001FW1/A3+/\u001F126\u001F2\u001F1\u001F2\u001F2\u001F18\u001F";
		tStrAry[1, 70] = "1\u001F70\u001F180\u001F14 E78EABE791B0E5B497E5A085E5B0BC\u001D\u001F14 E78EABE791B0E5B297E59D9AE5B0BC\u001D\u001FRosehill Guineas\u001F2000\u001F6\u001F8 E78EABE791B0E5B497\u001D\u001F8 E78EABE791B0E5B297\u001D\u001FRosehill\u001FAUS\u001F8\u001F0\u001F5\u001F80\u001F800\u001F160\u001F80\u001F0\u001FW1/A3+/\u001F126\u001F1\u001F1\u001F1\u001F0\u001F16\u001F";
		int x;
		// x walks group rows 1 to gRL_Count - 1 and y walks every race; i is the field cursor,
		// reset for each row.
		for (x = 1; x < RaceF.gRL_Count; x++) {
			for (int y = 1; y <= RaceF.gNoofRaceList; y++) {
				// PubF.gArr is a static shared buffer, so this parse replaces whatever another
				// routine last left in it.
				PubF.gArr = PubF.getData2(tStrAry[x, y], PubF.gSep);
				i = 0;
				RaceF.gRaceGroup[y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceNo[y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceNoofSec[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				// Three language variants sit side by side. gLang 1 takes the first, gLang 3 the
				// second, and any other value the third. Each branch moves i past all three, so
				// the cursor always lands on the distance field; with gLang 2, row 1's description
				// comes from field 5.
				if (PubF.gLang == 1) {
					RaceF.gRaceDesc[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
					i++;
					i++;
					i++;
					} else if (PubF.gLang == 3) {
					i++;
					RaceF.gRaceDesc[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
					i++;
					i++;
					} else {
					i++;
					i++;
					RaceF.gRaceDesc[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
					i++;
				}
				RaceF.gRaceDistance[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceLand[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				// The same three-way pick for the racecourse name, which leaves the cursor on the
				// location field.
				if (PubF.gLang == 1) {
					RaceF.gRaceRacecourse[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
					i++;
					i++;
					i++;
					} else if (PubF.gLang == 3) {
					i++;
					RaceF.gRaceRacecourse[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
					i++;
					i++;
					} else {
					i++;
					i++;
					RaceF.gRaceRacecourse[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
					i++;
				}
				// Location is read with false as the last argument to PubF.ArrayStr, whereas the
				// language-picked text fields pass true.
				RaceF.gRaceLocation[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, false), typeof(string));
				i++;
				// Row 1 continues 6, 0, 3, 16, 160, 32, 16, 0 from class through series. Race 1 of
				// group 1 is therefore class 6 without the INT flag, which getClassStr labels
				// GIII, with register credits 16 and prizes 160, 32 and 16.
				RaceF.gRaceClass[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceInt[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceActionPoint[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceRegisterCredits[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceFirstCredits[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceSecondCredits[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceThirdCredits[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceSeries[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				// In this table the class-8 rows carry condition text such as W1/A3+/ and a WT of
				// 126, while the other rows leave condition empty and WT at 0.
				RaceF.gRaceCondition[x, y] = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(PubF.gArr, i, true), typeof(string));
				i++;
				RaceF.gRaceWT[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceLeftRightTurn[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceGround[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceTurnRoundLevel[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceObliqueLevel[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				RaceF.gRaceNoofRacingHorse[x, y] = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
			}
		}
	}
	
	/// <summary>
	/// Finds the race due next on the server-time schedule. It fills gRAICount, gRAIGroup and
	/// gRAIRacNo, their Last and Next neighbours, gRaceStartTimeCur and gRaceStartTime. The
	/// registration and timing checks further down read these fields, so they reflect the state as
	/// of the last pass.
	/// </summary>
	public static void getCurRaceInfo()
	{
		// Recomputes only when PubF.DateBetweenToSecond gives -1 or less for now against the stamp
		// set at the end of the previous pass; otherwise the earlier results stand.
		if (PubF.DateBetweenToSecond(DateTime.Now, RaceF.gLastGetRaceNoDate) <= -1) {
			DateTime tCurTime = new DateTime();
			DateTime tStartTime = new DateTime();
			string tHourMinSec = string.Empty;
			int i = 0;
			int n = 0;
			int x = 0;
			
			// Server time is taken as the local clock plus NetProcessF.gServerDiffSec seconds;
			// every comparison below uses it.
			tCurTime = DateTime.Now.AddSeconds((double)NetProcessF.gServerDiffSec);
			// Midnight of that server day, built as a yyyy/MM/dd 00:00:00 string. It is the origin
			// of the chained start times and is not reset between the four-hour slots below.
			tStartTime = PubF.StrToDate(PubF.Right(PubF.CStr(tCurTime.Year), 4) + "/" + PubF.Right("0" + PubF.CStr(tCurTime.Month), 2) + "/" + PubF.Right("0" + PubF.CStr(tCurTime.Day), 2) + " 00:00:00");
			n = 1;
			
			// Six four-hour slots per day. tStartTime keeps running across slots, so the start
			// times form one unbroken chain from midnight; each slot only changes the race count,
			// and with it the group whose race lengths are chained.
			while (n <= 6) {
				if (n == 1) {
					tHourMinSec = "00:00:00";
					} else if (n == 2) {
					tHourMinSec = "04:00:00";
					} else if (n == 3) {
					tHourMinSec = "08:00:00";
					} else if (n == 4) {
					tHourMinSec = "12:00:00";
					} else if (n == 5) {
					tHourMinSec = "16:00:00";
					} else if (n == 6) {
					tHourMinSec = "20:00:00";
				}
				// Race count of the slot: PubF.DateBetweenToHours from the fixed epoch to the
				// slot's start, divided by 4 and truncated by PubF.Int. A slot 10 hours after the
				// epoch gives Int(10 / 4) = 2.
				gRAICount = (long)PubF.Int(PubF.DateBetweenToHours(PubF.StrToDate("2008/02/27 00:00:00"), PubF.StrToDate(PubF.Right(PubF.CStr(tCurTime.Year), 4) + "/" + PubF.Right("0" + PubF.CStr(tCurTime.Month), 2) + "/" + PubF.Right("0" + PubF.CStr(tCurTime.Day), 2) + " " + tHourMinSec)) / 4);
				gRAIGroup = CheckGroupFromRacCount(gRAICount);
				gRAIRacNo = 1;
				x = 1;
				
				// Walks the races and moves gRAIRacNo past each one that has already started. The
				// first race whose start is at or after server time ends both loops, because n
				// becomes 7, and remains in gRAIRacNo and gRaceStartTimeCur. With group 1's
				// 180-second races 70 and 1, at 00:05 race 1 starts at 00:03 and gRAIRacNo becomes
				// 2; race 2 starts at 00:06, which ends the walk.
				while (x <= gNoofRaceList) {
					// Race 1 follows the last race of the list, so its offset is that last race's
					// length.
					if (x == 1) {
						tStartTime = tStartTime.AddSeconds((double)gRaceNoofSec[gRAIGroup, gNoofRaceList]);
						} else {
						tStartTime = tStartTime.AddSeconds((double)gRaceNoofSec[gRAIGroup, x - 1]);
					}
					gRaceStartTime[gRAIGroup, x] = tStartTime;
					gRaceStartTimeCur = tStartTime;
					if (tStartTime < tCurTime) {
						gRAIRacNo ++;
						} else {
						n = 7;
						break;
					}
					x++;
				}
				n++;
			}
			// The previous race is in the same count, one race back, but wraps to race
			// gNoofRaceList of the previous count when gRAIRacNo is 1. Count 500, race 1 gives
			// count 499, race 70.
			gRAILastCount = gRAICount;
			gRAILastGroup = CheckGroupFromRacCount(gRAILastCount);
			gRAILastRacNo = gRAIRacNo - 1;
			if (gRAILastRacNo <= 0) {
				gRAILastRacNo = gNoofRaceList;
				gRAILastCount --;
				gRAILastGroup = CheckGroupFromRacCount(gRAILastCount);
			}
			// The following race is one race on, and wraps to race 1 of the next count after race
			// gNoofRaceList. Count 500, race 70 gives count 501, race 1.
			gRAINextCount = gRAICount;
			gRAINextGroup = CheckGroupFromRacCount(gRAINextCount);
			gRAINextRacNo = gRAIRacNo + 1;
			if (gRAINextRacNo > gNoofRaceList) {
				gRAINextCount ++;
				gRAINextGroup = CheckGroupFromRacCount(gRAINextCount);
				gRAINextRacNo = 1;
			}
			// Extends the schedule over the gNoofRaceList - 1 races after the one found, so start
			// times for a full cycle ahead are filled.
			tStartTime = gRaceStartTime[gRAIGroup, gRAIRacNo];
			i = gRAIGroup;
			x = gRAIRacNo + 1;
			
			while (x <= gRAIRacNo + (gNoofRaceList - 1)) {
				n = x;
				// Past race 70 the index wraps back to 1, and the group switches to that of count
				// gRAICount + 1 for the rest of the loop. When gRAIRacNo is 65, x runs from 66 to
				// 134; x 71 becomes race 1 of the next count and x 134 becomes its race 64.
				if (x > 70) {
					n = x - 70;
					i = CheckGroupFromRacCount(gRAICount + 1);
				}
				
				if (n == 1) {
					tStartTime = tStartTime.AddSeconds((double)gRaceNoofSec[i, gNoofRaceList]);
				} else {
					tStartTime = tStartTime.AddSeconds((double)gRaceNoofSec[i, n - 1]);
				}
				gRaceStartTime[i, n] = tStartTime;
				x++;
			}
			// Stamped with the local clock rather than server time, to match the DateTime.Now used
			// in the test at the top.
			gLastGetRaceNoDate = DateTime.Now;
		}
	}
	
	/// <summary>
	/// Linear search for the group assigned to a race count in gRGS_RaceCount and gRGS_Group. The
	/// first matching entry from index 1 wins, and a count with no entry falls back to group 1. The
	/// comparison uses the Boo runtime equality operator on the list's object entries.
	/// </summary>
	public static int CheckGroupFromRacCount(long lRacCount)
	{
		int tGroup = 1;
		int i = 0;
		
		for (i = 1; i < RaceF.gRGS_RaceCount.length; i++) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lRacCount, RaceF.gRGS_RaceCount[i])) {
				tGroup = Convert.ToInt32(RaceF.gRGS_Group[i]);
				break;
			}
		}
		return tGroup;
	}
	
	/// <summary>
	/// Estimates the start of a later race count, counting forward from gRaceStartTimeCur. For a
	/// count at or below gRAICount it returns gRaceStartTimeCur unchanged.
	/// </summary>
	public static DateTime getDateTimeFromRacCount(long lRacCount)
	{
		DateTime tTime = gRaceStartTimeCur;
		int x = 0;
		
		if (lRacCount > gRAICount) {
			// This first adds the lengths of the current race and the ones after it up to race 70:
			// as in getCurRaceInfo, a race starts when the one before it has run its length.
			x = gRAIRacNo;
			while (x <= RaceF.gNoofRaceList) {
				tTime = tTime.AddSeconds((double)RaceF.gRaceNoofSec[RaceF.gRAIGroup, x]);
				x++;
			}
			// Each count beyond gRAICount + 1 adds four hours. With gRAICount 100, lRacCount 103
			// adds hours for 102 and 103, 8 in all, on top of the remaining race lengths;
			// lRacCount 101 adds no hours.
			x = (int)(gRAICount + 2L);
			for (; x <= lRacCount; x++) {
				tTime = tTime.AddHours(4);
			}
		}
		
		Debug.Log("getDateTimeFromRacCount=" + tTime.ToString());
		return tTime;
	}
	
	/// <summary>
	/// Builds odds for the current runners from gRAC_BetPoint, marks the favourite of each bet
	/// type, ranks runners into gRAC_Prediction and gives each a finger count. When
	/// PubF.gBetRndSeed has 100 or more characters, each BetRnd draw consumes that seed in turn, so
	/// the call order below fixes which value each odds figure receives.
	/// </summary>
	public static void CalBetPay()
	{
		int i;
		float tTotalBuy = 0;
		float tMaxWin = 0;
		float tMaxPlace = 0;
		float tMaxQ = 0;
		float tMaxPQ = 0;
		int p1 = 0;
		int p2 = 0;
		
		// First pass: the total of bet points over runners 1..gNoofRacingHorse, which is the
		// numerator of every win odds value.
		gHotWinHorseNo = 1;
		tMaxWin = gRAC_BetPoint[1];
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			tTotalBuy = tTotalBuy + gRAC_BetPoint[i];
			if (gRAC_BetPoint[i] > tMaxWin) {
				tMaxWin = gRAC_BetPoint[i];
			}
		}
		
		tMaxWin = 0;
		tMaxPlace = 0;
		gHotPlaceHorseNo = 1;
		// Second pass. tMaxWin and tMaxPlace now track the lowest odds seen; starting them at zero
		// lets the first runner set them, and the runner holding the lowest becomes the hot horse.
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			// Win odds are the total divided by the runner's own bet points. A runner with no bets
			// gets the total itself, which avoids a division by zero.
			if (gRAC_BetPoint[i] != 0) {
				gRAC_BetWin[i] = tTotalBuy / gRAC_BetPoint[i];
				} else {
				gRAC_BetWin[i] = tTotalBuy;
			}
			// Scales by a random factor from 0.7 to 0.9. With bets of 10, 20, 30 and 40, the total
			// is 100 and runner 2 gets 100 / 20 = 5. A BetRnd of 0.5 gives the factor 0.8, so
			// RoundWinPay receives 4.0.
			gRAC_BetWin[i] = gRAC_BetWin[i] * ((70 + (BetRnd() * 20)) / 100);
			gRAC_BetWin[i] = RoundWinPay(gRAC_BetWin[i]);
			// Place odds divide the win odds by a random 2.5 to 4.0. Continuing the example with
			// BetRnd 0.5 again, 4.0 / 3.25 = 1.23, which rounds to 1.2.
			gRAC_BetPlace[i] = gRAC_BetWin[i] / ((25 + (BetRnd() * 15)) / 10);
			gRAC_BetPlace[i] = RoundPlacePay(gRAC_BetPlace[i]);
			if (tMaxWin == 0 || PubF.ObjVal(gRAC_BetWin[i]) < tMaxWin) {
				tMaxWin = gRAC_BetWin[i];
				gHotWinHorseNo = i;
			}
			if (tMaxPlace == 0 || PubF.ObjVal(gRAC_BetPlace[i]) < tMaxPlace) {
				tMaxPlace = gRAC_BetPlace[i];
				gHotPlaceHorseNo = i;
			}
		}
		
		// Pair odds start from the sum of bet-point products over every unordered pair p1 < p2.
		tMaxQ = 0;
		tMaxPQ = 0;
		tTotalBuy = 0;
		for (p1 = 1; p1 < RunV.gNoofRacingHorse; p1++) {
			for (p2 = p1 + 1; p2 <= RunV.gNoofRacingHorse; p2++) {
				tTotalBuy = tTotalBuy + (gRAC_BetPoint[p1] * gRAC_BetPoint[p2]);
			}
		}
		for (p1 = 1; p1 < RunV.gNoofRacingHorse; p1++) {
			for (p2 = p1 + 1; p2 <= RunV.gNoofRacingHorse; p2++) {
				// Q odds are the total divided by the pair's product and by 2, then scaled by the
				// same 0.7 to 0.9 factor. With bets of 10, 20 and 30 the products are 200, 300 and
				// 600 and the total is 1100; pair (2, 3) gets 1100 / 600 / 2 = 0.92, times 0.8 is
				// 0.73, which RoundQPay lifts to 1.1. If one runner of a pair has zero bet points
				// while the total is positive, the float division gives infinity, and RoundQPay's
				// over-10000 branch returns a value from 9000 to 9999.
				gRAC_BetQ[p1, p2] = tTotalBuy / (gRAC_BetPoint[p1] * gRAC_BetPoint[p2]) / 2;
				gRAC_BetQ[p1, p2] = gRAC_BetQ[p1, p2] * ((70 + (BetRnd() * 20)) / 100);
				gRAC_BetQ[p1, p2] = RoundQPay(gRAC_BetQ[p1, p2]);
				gRAC_BetPQ[p1, p2] = gRAC_BetQ[p1, p2] / ((25 + (BetRnd() * 15)) / 10);
				gRAC_BetPQ[p1, p2] = RoundPQPay(gRAC_BetPQ[p1, p2]);
				if (tMaxQ == 0 || PubF.ObjVal(gRAC_BetQ[p1, p2]) < tMaxQ) {
					tMaxQ = gRAC_BetQ[p1, p2];
					gHotQHorseNo1 = p1;
					gHotQHorseNo2 = p2;
				}
				if (tMaxPQ == 0 || PubF.ObjVal(gRAC_BetPQ[p1, p2]) < tMaxPQ) {
					tMaxPQ = gRAC_BetPQ[p1, p2];
					gHotPQHorseNo1 = p1;
					gHotPQHorseNo2 = p2;
				}
			}
		}
		
		// PubF.SortArray orders runners by gRAC_BetPoint, and its result replaces the
		// gRAC_Prediction array. getRaceFinger then reads that array as rank to runner number, so
		// each runner's finger count follows its bet ranking.
		gRAC_Prediction = (int[])PubF.SortArray(gRAC_BetPoint, gRAC_Prediction, false, 2).ToBuiltin(typeof(int));
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			getRaceFinger(i);
		}
	}
	
	/// <summary>
	/// Snaps raw win odds onto display steps. Values below gBetMinWin are raised to it, values
	/// under 1.1 keep two decimals, 1.1 to 9.99 keep one, and values over 10000 are replaced by a
	/// random number from 9000 to 9999; anything else is truncated to a whole number. So 4.37 gives
	/// 4.4, 23.8 gives 23 and 0.9 gives 1.1.
	/// </summary>
	public static float RoundWinPay(float lWinPay)
	{
		float tWin = 0;
		
		if (lWinPay < gBetMinWin) {
			tWin = gBetMinWin;
		} else if (lWinPay < 1.1f) {
			tWin = PubF.Round(lWinPay, 2);
		} else if (lWinPay >= 1.1f && lWinPay <= 9.99f) {
			tWin = PubF.Round(lWinPay, 1);
		} else if (lWinPay > 10000) {
			tWin = 9000 + PubF.Int(BetRnd() * 1000);
		} else {
			tWin = PubF.Int(lWinPay);
		}
		return tWin;
	}
	
	/// <summary>
	/// Uses the same steps as RoundWinPay, with the floor gBetMinPlace, 1.01 by default, so values
	/// from 1.01 to 1.1 keep two decimals. The cap is lower: anything above 4000 becomes a random
	/// number from 3000 to 3999.
	/// </summary>
	public static float RoundPlacePay(float lPlacePay)
	{
		float tPlace = 0;
		
		if (lPlacePay < gBetMinPlace) {
			tPlace = gBetMinPlace;
		} else if (lPlacePay < 1.1f) {
			tPlace = PubF.Round(lPlacePay, 2);
		} else if (lPlacePay >= 1.1f && lPlacePay <= 9.99f) {
			tPlace = PubF.Round(lPlacePay, 1);
		} else if (lPlacePay > 4000) {
			tPlace = 3000 + PubF.Int(BetRnd() * 1000);
		} else {
			tPlace = PubF.Int(lPlacePay);
		}
		return tPlace;
	}
	
	/// <summary>
	/// Uses the same steps and the same 10000 cap as RoundWinPay, with the floor gBetMinQ.
	/// </summary>
	public static float RoundQPay(float lQPay)
	{
		float tQ = 0;
		
		if (lQPay < gBetMinQ) {
			tQ = gBetMinQ;
		} else if (lQPay < 1.1f) {
			tQ = PubF.Round(lQPay, 2);
		} else if (lQPay >= 1.1f && lQPay <= 9.99f) {
			tQ = PubF.Round(lQPay, 1);
		} else if (lQPay > 10000) {
			tQ = 9000 + PubF.Int(BetRnd() * 1000);
		} else {
			tQ = PubF.Int(lQPay);
		}
		return tQ;
	}
	
	/// <summary>
	/// Uses the same steps and the same 4000 cap as RoundPlacePay, with the floor gBetMinPQ.
	/// </summary>
	public static float RoundPQPay(float lPQPay)
	{
		float tPQ = 0;
		
		if (lPQPay < gBetMinPQ) {
			tPQ = gBetMinPQ;
		} else if (lPQPay < 1.1f) {
			tPQ = PubF.Round(lPQPay, 2);
		} else if (lPQPay >= 1.1f && lPQPay <= 9.99f) {
			tPQ = PubF.Round(lPQPay, 1);
		} else if (lPQPay > 4000) {
			tPQ = 3000 + PubF.Int(BetRnd() * 1000);
		} else {
			tPQ = PubF.Int(lPQPay);
		}
		return tPQ;
	}
	
	/// <summary>
	/// Sets a runner's finger count from its rank in gRAC_Prediction. Ranks 1–2 start at 7, 3–4 at
	/// 6, 5–6 at 5, 7–8 at 4 and 9–10 at 3. Any other rank starts at 2, including rank 0 for a
	/// runner missing from the ranking. PubF.Int(BetRnd() * 2) adds 0 or 1 whenever BetRnd is below
	/// 1, so rank 3 gives 6 or 7.
	/// </summary>
	public static void getRaceFinger(int lHorseNo)
	{
		int i = 0;
		int tPredictionNo = 0;
		
		for (i = 1; i <= RunV.gNoofRacingHorse; i++) {
			if (lHorseNo == gRAC_Prediction[i]) {
				tPredictionNo = i;
				break;
			}
		}
		if (tPredictionNo >= 1 && tPredictionNo <= 2) {
			gRAC_NoofFinger[lHorseNo] = (int)(7 + PubF.Int(BetRnd() * 2));
			} else if (tPredictionNo >= 3 && tPredictionNo <= 4) {
			gRAC_NoofFinger[lHorseNo] = (int)(6 + PubF.Int(BetRnd() * 2));
			} else if (tPredictionNo >= 5 && tPredictionNo <= 6) {
			gRAC_NoofFinger[lHorseNo] = (int)(5 + PubF.Int(BetRnd() * 2));
			} else if (tPredictionNo >= 7 && tPredictionNo <= 8) {
			gRAC_NoofFinger[lHorseNo] = (int)(4 + PubF.Int(BetRnd() * 2));
			} else if (tPredictionNo >= 9 && tPredictionNo <= 10) {
			gRAC_NoofFinger[lHorseNo] = (int)(3 + PubF.Int(BetRnd() * 2));
			} else {
			gRAC_NoofFinger[lHorseNo] = (int)(2 + PubF.Int(BetRnd() * 2));
		}
	}
	
	/// <summary>
	/// Returns the random value used for odds and finger noise. With a seed of at least 100
	/// characters in PubF.gBetRndSeed the result is deterministic: the first three characters are
	/// read as a number and divided by 1000, with 0 replaced by 0.001, and then the seed is
	/// rotated. A seed beginning 4729 yields 0.472, after which it begins 729 and the next call
	/// yields 0.729. Otherwise the value comes from UnityEngine.Random.value.
	/// </summary>
	public static float BetRnd()
	{
		float tValue = 0;
		
		if (PubF.Len(PubF.gBetRndSeed) >= 100) {
			float tValue1 = 0;
			string tLeft1 = string.Empty;
			
			tLeft1 = PubF.Left(PubF.gBetRndSeed, 1);
			tValue1 = (float)PubF.Val(PubF.Left(PubF.gBetRndSeed, 3));
			if (tValue1 == 0) {
				tValue1 = 1;
			}
			tValue1 = tValue1 / 1000;
			// Moving the first character to the end keeps the seed's length, so the deterministic
			// path stays in use, and the seed returns to its starting state after as many calls as
			// it has characters.
			PubF.gBetRndSeed = PubF.Right(PubF.gBetRndSeed, PubF.Len(PubF.gBetRndSeed) - 1) + tLeft1;
			
			tValue = tValue1;
			} else {
			tValue = UnityEngine.Random.value;
		}
		return tValue;
	}
	
	/// <summary>
	/// Reports whether the race can run. It returns false while PubF.gRndServerSeed equals
	/// string.Empty, or while any runner 1..gNoofRacingHorse still has a gRAC_Result of 0. With no
	/// runners and a non-empty seed it returns true.
	/// </summary>
	public static bool CheckRacingStart()
	{
		bool value = true;
		int x = 0;
		
		if (PubF.gRndServerSeed == string.Empty) {
			value = false;
			} else {
			for (x = 1; x <= RunV.gNoofRacingHorse; x++) {
				if (gRAC_Result[x] == 0) {
					value = false;
					break;
				}
			}
		}
		return value;
	}
	
	/// <summary>
	/// Converts the race outcome into RunV's running data: a random starting offset per runner, the
	/// finishing order, and each runner's gap from the winner. gRAC_Result must hold each position
	/// 1..gNoofRacingHorse once: a repeated position overwrites an earlier runner in
	/// gRacRunAIWinner, and a 0 writes slot 0.
	/// </summary>
	public static void Prepare_Winner()
	{
		int x;
		int t1;
		
		for (x = 1; x <= RunV.gNoofRacingHorse; x++) {
			// Each runner starts at gRacLastDistance[1] minus PubF.Int(Rnd() * 20001), which is 0
			// to 20000 when Rnd is below 1.
			RunV.gRacRunAIWinnerStart[x] = RunV.gRacLastDistance[1] - PubF.Int(PubF.Rnd() * 20001);
			RunV.gRacRunAIWinner[x] = 0;
			RunV.gRacRunAIWinnerDis[x] = 0;
			RunV.gRacRunAIWinnerTempDis[x] = 0;
		}
		
		// Inverts runner-to-position into position-to-runner: if runner 3 finished first,
		// gRacRunAIWinner[1] becomes 3.
		for (x = 1; x <= RunV.gNoofRacingHorse; x++) {
			t1 = gRAC_Result[x];
			RunV.gRacRunAIWinner[t1] = x;
			Debug.Log("RunV.gRacRunAIWinner[x]=" + RunV.gRacRunAIWinner[t1]);
		}
		// Gaps are scaled from hundredths by RunV.gRunHorseActualWidth: a winning distance of 150
		// with a width of 40 gives Int(1.5 * 40) = 60. Every runner except the winner also gets a
		// temporary gap with up to 99 extra hundredths, here between 60 and Int(2.49 * 40) = 99.
		for (x = 1; x <= RunV.gNoofRacingHorse; x++) {
			RunV.gRacRunAIWinnerDis[x] = PubF.Int(gRAC_WinDistance[x] / 100 * RunV.gRunHorseActualWidth);
			if (RunV.gRacRunAIWinner[1] != x) {
				RunV.gRacRunAIWinnerTempDis[x] = PubF.Int((gRAC_WinDistance[x] + PubF.Int(PubF.Rnd() * 100)) / 100 * RunV.gRunHorseActualWidth);
				} else {
				RunV.gRacRunAIWinnerTempDis[x] = RunV.gRacRunAIWinnerDis[x];
			}
		}
		// Indexed by finishing position: position x's gap is the winner's scaled distance minus
		// that of the runner in position x, so position 1 always gets 0.
		for (x = 1; x <= RunV.gNoofRacingHorse; x++) {
			RunV.gRacHORWinDistance[x] = RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[1]] - RunV.gRacRunAIWinnerDis[RunV.gRacRunAIWinner[x]];
		}
	}
	
	/// <summary>
	/// Resets slots 1..RunV.gNoofRacingHorse of the per-runner arrays to 0 or string.Empty and
	/// closes the jockey guide. Slots above the current runner count, gRAC_BetPlace,
	/// gRAC_HOR_Condition and the pair tables keep their values.
	/// </summary>
	public static void ClearRacingData()
	{
		int x = 0;
		
		for (x = 1; x <= RunV.gNoofRacingHorse; x++) {
			gRAC_No[x] = 0;
			gRAC_HOR_ID[x] = 0;
			gRAC_USR_ID[x] = 0;
			gRAC_FBID[x] = string.Empty;
			gRAC_JOC_ID[x] = 0;
			gRAC_BetPoint[x] = 0;
			gRAC_Prediction[x] = 0;
			gRAC_NoofFinger[x] = 0;
			gRAC_DrawNo[x] = 0;
			gRAC_Result[x] = 0;
			gRAC_WinDistance[x] = 0;
			gRAC_USR_Name[x] = string.Empty;
			gRAC_USR_BodyStyle[x] = 0;
			gRAC_USR_BodyColour0[x] = 0;
			gRAC_USR_BodyColour1[x] = 0;
			gRAC_USR_BodyColour2[x] = 0;
			gRAC_USR_SleeveStyle[x] = 0;
			gRAC_USR_SleeveColour0[x] = 0;
			gRAC_USR_SleeveColour1[x] = 0;
			gRAC_USR_SleeveColour2[x] = 0;
			gRAC_USR_CapStyle[x] = 0;
			gRAC_USR_CapColour0[x] = 0;
			gRAC_USR_CapColour1[x] = 0;
			gRAC_USR_CapColour2[x] = 0;
			gRAC_USR_INT[x] = 0;
			gRAC_USR_G1[x] = 0;
			gRAC_USR_First[x] = 0;
			gRAC_USR_NoofRace[x] = 0;
			gRAC_USR_NoofTopTrainer[x] = 0;
			gRAC_USR_NoofTopHorse[x] = 0;
			gRAC_HOR_Name[x] = string.Empty;
			gRAC_HOR_WT[x] = 0;
			gRAC_HOR_Point[x] = 0;
			gRAC_HOR_Age[x] = 0;
			gRAC_HOR_NoofRace[x] = 0;
			gRAC_HOR_Sex[x] = string.Empty;
			gRAC_HOR_Weight[x] = 0;
			gRAC_HOR_Starting[x] = 0;
			gRAC_HOR_Control[x] = 0;
			gRAC_HOR_TurnRound[x] = 0;
			gRAC_HOR_MaxSpeed[x] = 0;
			gRAC_HOR_MinSpeed[x] = 0;
			gRAC_HOR_TopSpeed[x] = string.Empty;
			gRAC_HOR_Distance[x] = 0;
			gRAC_HOR_RunningMethod[x] = string.Empty;
			gRAC_HOR_ChangeRunningMethod[x] = 0;
			gRAC_HOR_RMPos[x] = 0;
			gRAC_HOR_Green[x] = 0;
			gRAC_HOR_Dirt[x] = 0;
			gRAC_HOR_Rain[x] = 0;
			gRAC_HOR_HR[x] = 0;
			gRAC_HOR_Hair[x] = 0;
			gRAC_HOR_HA[x] = 0;
			gRAC_HOR_HB[x] = 0;
			gRAC_HOR_HC[x] = 0;
			gRAC_HOR_HD[x] = 0;
			gRAC_HOR_HE[x] = 0;
			gRAC_HOR_HF[x] = 0;
			gRAC_HOR_HG[x] = 0;
			gRAC_HOR_HH[x] = 0;
			gRAC_HOR_HI[x] = 0;
			gRAC_HOR_HJ[x] = 0;
			gRAC_HOR_HK[x] = 0;
			gRAC_HOR_HL[x] = 0;
			gRAC_HOR_HLColor[x] = 0;
			gRAC_HOR_BodyMark[x] = string.Empty;
			gRAC_HOR_MarkColor1[x] = 0;
			gRAC_HOR_MarkColor2[x] = 0;
			gRAC_HOR_Pattern[x] = 0;
			gRAC_HOR_PatternColor[x] = 0;
			gRAC_HOR_LineColor[x] = 0;
			gRAC_HOR_Father[x] = string.Empty;
			gRAC_HOR_Mother[x] = string.Empty;
			gRAC_HOR_NoofTrain1[x] = 0;
			gRAC_HOR_NoofTrain2[x] = 0;
			gRAC_HOR_Fire[x] = 0;
			gRAC_HOR_TopHorse[x] = 0;
			gRAC_HOR_INT[x] = 0;
			gRAC_HOR_G1[x] = 0;
			gRAC_HOR_First[x] = 0;
			gRAC_HOR_ResultList[x] = string.Empty;
			gRAC_GRP_ID[x] = 0;
			gRAC_GRP_Position[x] = 0;
			gRAC_GRP_Name[x] = string.Empty;
			gRAC_GRP_NoofTopGroup[x] = 0;
			gRAC_GRP_INT[x] = 0;
			gRAC_GRP_G1[x] = 0;
			gRAC_USR_TopCup1[x] = 0;
			gRAC_USR_TopCup2[x] = 0;
			gRAC_USR_TopCup3[x] = 0;
			gRAC_USR_TopCup10[x] = 0;
			gRAC_USR_TopCup13[x] = 0;
			gRAC_GRP_TopCup5[x] = 0;
			gRAC_GRP_TopCup6[x] = 0;
			gRAC_GRP_TopCup12[x] = 0;
			gRAC_HOR_Comment[x] = string.Empty;
			gRAC_HOR_Adj1[x] = 0;
			gRAC_HOR_Adj2[x] = 0;
			gRAC_HOR_Adj3[x] = 0;
			gRAC_HOR_Adj4[x] = 0;
			gRAC_BetWin[x] = 0;
		}
		RaceCardF.gJockeyGuideOpen = false;
	}
	
	/// <summary>
	/// Returns user points for a finishing position, by race class: 1st gives 20, 10 or 5 for class
	/// 8, class 7 and any other class; 2nd gives 10, 5 or 3; 3rd gives 5, 3 or 2; 4th gives 3, 2 or
	/// 1. Any other position, including 0 or a negative one, gives 1 without reading the class.
	/// </summary>
	public static int getUserCurPoint(int lGroup, int lRacNo, int lRunNo)
	{
		int tPoint = 0;
		int tRunNo = lRunNo;
		int x;
		
		if (tRunNo == 1) {
			x = RaceF.gRaceClass[lGroup, lRacNo];
			if (x == 8) {
				tPoint = 20;
				} else if (x == 7) {
				tPoint = 10;
				} else {
				tPoint = 5;
			}
			} else if (tRunNo == 2) {
			x = RaceF.gRaceClass[lGroup, lRacNo];
			if (x == 8) {
				tPoint = 10;
				} else if (x == 7) {
				tPoint = 5;
				} else {
				tPoint = 3;
			}
			} else if (tRunNo == 3) {
			x = RaceF.gRaceClass[lGroup, lRacNo];
			if (x == 8) {
				tPoint = 5;
				} else if (x == 7) {
				tPoint = 3;
				} else {
				tPoint = 2;
			}
			} else if (tRunNo == 4) {
			x = RaceF.gRaceClass[lGroup, lRacNo];
			if (x == 8) {
				tPoint = 3;
				} else if (x == 7) {
				tPoint = 2;
				} else {
				tPoint = 1;
			}
			} else {
			tPoint = 1;
		}
		return tPoint;
	}
	
	/// <summary>
	/// Returns horse points by class and position. Class 8 pays 60, 36, 24, 16, 12, 8, 4 and 3 for
	/// 1st to 8th and 2 for 9th or 10th. Class 7 pays 20, 12, 8, 6, 4 and 3 for 1st to 6th and 2
	/// for 7th or 8th. Every other class pays 15, 9, 6, 4, 3 and 2 for 1st to 6th. All remaining
	/// positions, 0 included, get 1.
	/// </summary>
	public static int getHorseCurPoint(int lGroup, int lRacNo, int lRunNo)
	{
		int tPoint = 0;
		int x;
		
		x = RaceF.gRaceClass[lGroup, lRacNo];
		if (x == 8) {
			if (lRunNo == 1) {
				tPoint = 60;
				} else if (lRunNo == 2) {
				tPoint = 36;
				} else if (lRunNo == 3) {
				tPoint = 24;
				} else if (lRunNo == 4) {
				tPoint = 16;
				} else if (lRunNo == 5) {
				tPoint = 12;
				} else if (lRunNo == 6) {
				tPoint = 8;
				} else if (lRunNo == 7) {
				tPoint = 4;
				} else if (lRunNo == 8) {
				tPoint = 3;
				} else if (lRunNo == 9 || lRunNo == 10) {
				tPoint = 2;
				} else {
				tPoint = 1;
			}
			} else if (x == 7) {
			if (lRunNo == 1) {
				tPoint = 20;
				} else if (lRunNo == 2) {
				tPoint = 12;
				} else if (lRunNo == 3) {
				tPoint = 8;
				} else if (lRunNo == 4) {
				tPoint = 6;
				} else if (lRunNo == 5) {
				tPoint = 4;
				} else if (lRunNo == 6) {
				tPoint = 3;
				} else if (lRunNo == 7 || lRunNo == 8) {
				tPoint = 2;
				} else {
				tPoint = 1;
			}
			} else {
			if (lRunNo == 1) {
				tPoint = 15;
				} else if (lRunNo == 2) {
				tPoint = 9;
				} else if (lRunNo == 3) {
				tPoint = 6;
				} else if (lRunNo == 4) {
				tPoint = 4;
				} else if (lRunNo == 5) {
				tPoint = 3;
				} else if (lRunNo == 6) {
				tPoint = 2;
				} else {
				tPoint = 1;
			}
		}
		return tPoint;
	}
	
	/// <summary>
	/// Classifies owned horse lHorseNo against the schedule from getCurRaceInfo. It returns 2 when
	/// the horse is entered in the next race and gRaceStartTimeCur is no later than
	/// PubF.getCurDateTime(DateTime.Now) plus 30 seconds. It returns 1 when the horse is entered in
	/// the found race or any earlier one. It returns 0 when the horse has no entry (count or race
	/// number 0), is entered further ahead, or lHorseNo is 0 or below.
	/// </summary>
	public static int CheckisRacing(int lHorseNo)
	{
		int tOk = 0;
		
		if (lHorseNo > 0) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[lHorseNo], 0) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[lHorseNo], 0)) {
				tOk = 0;
				} else {
				// The 2 result returns before the checks for 1. A horse entered in the next race
				// lies after gRAIRacNo, so without this test it would score 0.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[lHorseNo], gRAINextCount) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[lHorseNo], gRAINextRacNo)) {
					if (gRaceStartTimeCur <= PubF.getCurDateTime(DateTime.Now).AddSeconds(30)) {
						return 2;
					}
				}
				// With gRAICount 500 and gRAIRacNo 12, an entry at 500/12 or 499/70 gives 1, while
				// 500/13 gives 2 near the start time and 0 otherwise.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[lHorseNo], gRAICount) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[lHorseNo], gRAIRacNo)) {
					tOk = 1;
					} else if (PubF.ObjVal(PubF.gHORRegisterRaceCount[lHorseNo]) < gRAICount || (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[lHorseNo], gRAICount) && PubF.ObjVal(PubF.gHORRegisterRaceNo[lHorseNo]) <= gRAIRacNo)) {
					tOk = 1;
				}
			}
		}
		return tOk;
	}
	
	/// <summary>
	/// True when the horse's entry lies strictly after the found race: the same count with a higher
	/// race number, or any higher count. Because &amp;&amp; binds tighter than ||, the test reads
	/// as (same count and later race) or later count. An entry at or before the found race, or an
	/// lHorseNo of 0 or below, gives false.
	/// </summary>
	public static bool CheckHorseRegister(int lHorseNo)
	{
		int tOk = 0;
		
		if (lHorseNo > 0) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[lHorseNo], gRAICount) && PubF.ObjVal(PubF.gHORRegisterRaceNo[lHorseNo]) > gRAIRacNo || PubF.ObjVal(PubF.gHORRegisterRaceCount[lHorseNo]) > gRAICount) {
				tOk = 1;
				} else {
				tOk = 0;
			}
		}
		if (tOk == 1) {
			return true;
			} else {
			return false;
		}
	}
	
	/// <summary>
	/// Returns the index of the first owned horse, searching PubF.gHORID from 1, that is entered in
	/// race lRacNo of count lRacCount, or 0 when none is.
	/// </summary>
	public static int CheckUserRegister(long lRacCount, int lRacNo)
	{
		int i = 0;
		int tUsrNo = 0;
		
		for (i = 1; i < PubF.gHORID.length; i++) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceCount[i], lRacCount) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORRegisterRaceNo[i], lRacNo)) {
				tUsrNo = i;
				break;
			}
		}
		return tUsrNo;
	}
	
	/// <summary>
	/// True when entries for the given race are closed. That holds when it is the next race and
	/// gRaceStartTimeCur is within 30 seconds of server now, or when it is the found race, an
	/// earlier race of the same count, or any race of an earlier count. These are the cases where
	/// CheckisRacing returns 2 and 1, applied to a race rather than a horse.
	/// </summary>
	public static bool CheckRegisterStop(long lRacCount, int lRacNo)
	{
		bool tOk = false;
		
		if (lRacCount == gRAINextCount && lRacNo == gRAINextRacNo) {
			if (gRaceStartTimeCur <= PubF.getCurDateTime(DateTime.Now).AddSeconds(30)) {
				return true;
			}
		}
		
		if ((lRacCount == gRAICount && lRacNo <= gRAIRacNo) || lRacCount < gRAICount) {
			tOk = true;
		}
		return tOk;
	}
	
	/// <summary>
	/// Checks the race distance against the horse's range. For 1000 and 1200 the only test is a
	/// minimum of 1200 or less, and the maximum is ignored.
	/// </summary>
	public static bool CheckRaceDistance(int lHorseNo, int lDistance)
	{
		bool tOk = true;
		
		// A horse with a minimum of 1400 fails a 1200 race, while one with a minimum of 1000 and a
		// maximum of 1100 passes it. For a 1600 race the minimum must be at most 1600 and the
		// maximum at least 1600.
		if (lDistance == 1000 || lDistance == 1200) {
			if (PubF.ObjVal(PubF.gHORMinDistance[lHorseNo]) > 1200) {
				tOk = false;
			}
			} else if (PubF.ObjVal(PubF.gHORMinDistance[lHorseNo]) > lDistance || PubF.ObjVal(PubF.gHORMaxDistance[lHorseNo]) < lDistance) {
			tOk = false;
		}
		return tOk;
	}
	
	/// <summary>
	/// Returns lWT unchanged when it is not zero. For 0 it derives a weight from the horse's record
	/// by class, and for a class other than 6, 7 or 8 it returns 0.
	/// </summary>
	public static int CalHorseWT(int lHorseNo, int lWT, int lClass)
	{
		int tWT = 0;
		
		tWT = lWT;
		if (lWT == 0) {
			// Class 6: 126 plus half the points above 80, clamped to 126–133, and capped at 130
			// for a horse with no firsts. For 96 points this gives 126 + 8 = 134, clamped to 133,
			// or 130 with no firsts.
			if (lClass == 6) {
				if (PubF.ObjVal(PubF.gHORPoint[lHorseNo]) <= 80) {
					tWT = 126;
					} else {
					tWT = (int)(126 + PubF.Int((PubF.ObjVal(PubF.gHORPoint[lHorseNo]) - 80) / 2));
				}
				if (tWT > 133) {
					tWT = 133;
					} else if (tWT < 126) {
					tWT = 126;
				}
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORFirst[lHorseNo], 0) && tWT > 130) {
					tWT = 130;
				}
				} else if (lClass == 7) {
				tWT = 126;
				tWT = tWT + (PubF.ObjVal(PubF.gHORG1[lHorseNo]) * 2);
				if (tWT > 133) {
					tWT = 133;
					} else if (tWT < 126) {
					tWT = 126;
				}
				} else if (lClass == 8) {
				tWT = 126;
				tWT = tWT + PubF.ObjVal(PubF.gHORG1[lHorseNo]);
				if (tWT > 133) {
					tWT = 133;
					} else if (tWT < 126) {
					tWT = 126;
				}
			}
		}
		return tWT;
	}
	
	/// <summary>
	/// Rebuilds the current user's tallies in PubF from the stored result of every race of count
	/// lRacCount, taking class data from that count's group. The first field of each result is the
	/// finishing position. A first adds to gCurUserFirst and, for class 8, 7 or 6, to G1 (plus INT
	/// when the race has the INT flag), G2 or G3. Positions 2 to 4 add to their own counters, 5 and
	/// above add to gCurUserLost, and 0 adds nothing.
	/// </summary>
	public static void getCurResultFromData(long lRacCount)
	{
		string tResultStr = string.Empty;
		int x = 0;
		int tRunNo = 0;
		int n1 = 0;
		int tRacGroup = 0;
		
		tRacGroup = CheckGroupFromRacCount(lRacCount);
		PubF.gCurUserPoint = 0;
		PubF.gCurUserINT = 0;
		PubF.gCurUserG1 = 0;
		PubF.gCurUserG2 = 0;
		PubF.gCurUserG3 = 0;
		PubF.gCurUserFirst = 0;
		PubF.gCurUserSecond = 0;
		PubF.gCurUserThird = 0;
		PubF.gCurUserFourth = 0;
		PubF.gCurUserLost = 0;
		PubF.gCurUserRecord = string.Empty;
		// Runs races 1..gRaceNo.Length - 1, which is 1..gNoofRaceList because gRaceNo has one
		// extra slot.
		for (x = 1; x < RaceF.gRaceNo.Length; x++) {
			tResultStr = SaveDataF.getRaceResult(lRacCount, x);
			PubF.gArr = PubF.getData2(tResultStr, PubF.gSep);
			
			tRunNo = 0;
			n1 = (int)PubF.ArrayNum(PubF.gArr, tRunNo);
			tRunNo = tRunNo + 1;
			if (n1 == 1) {
				if (RaceF.gRaceClass[tRacGroup, x] == 8) {
					if (RaceF.gRaceInt[tRacGroup, x] == 1) {
						PubF.gCurUserINT = PubF.gCurUserINT + 1;
					}
					PubF.gCurUserG1 = PubF.gCurUserG1 + 1;
					} else if (RaceF.gRaceClass[tRacGroup, x] == 7) {
					PubF.gCurUserG2 = PubF.gCurUserG2 + 1;
					} else if (RaceF.gRaceClass[tRacGroup, x] == 6) {
					PubF.gCurUserG3 = PubF.gCurUserG3 + 1;
				}
				PubF.gCurUserFirst = PubF.gCurUserFirst + 1;
				} else if (n1 == 2) {
				PubF.gCurUserSecond = PubF.gCurUserSecond + 1;
				} else if (n1 == 3) {
				PubF.gCurUserThird = PubF.gCurUserThird + 1;
				} else if (n1 == 4) {
				PubF.gCurUserFourth = PubF.gCurUserFourth + 1;
				} else if (n1 >= 5) {
				PubF.gCurUserLost = PubF.gCurUserLost + 1;
			}
			
			// Points come from getUserCurPoint, so a class-7 win adds 10 and a 5th place in any
			// class adds 1.
			if (n1 > 0) {
				PubF.gCurUserPoint = PubF.gCurUserPoint + getUserCurPoint(tRacGroup, x, n1);
			}
			// The record gains one character per race in order: digits 1 to 9 as they are, and Z
			// for 0, a negative position or 10 and above. Positions 1, 0, 12 and 3 append 1ZZ3.
			if (n1 >= 1 && n1 <= 9) {
				PubF.gCurUserRecord = PubF.gCurUserRecord + PubF.CStr(n1);
				} else {
				PubF.gCurUserRecord = PubF.gCurUserRecord + "Z";
			}
		}
	}
	
	/// <summary>
	/// Counts the races 1..lRacNo in group row 1 that belong to series lSeries, which gives the
	/// round number of race lRacNo within that series when it belongs to it. If races 5, 9 and 20
	/// share a series, race 20 is round 3.
	/// </summary>
	public static int getSeriesRound(int lSeries, int lRacNo)
	{
		int i = 0;
		int tRound = 0;
		
		tRound = 0;
		for (i = 1; i <= lRacNo; i++) {
			if (RaceF.gRaceSeries[1, i] == lSeries) {
				tRound ++;
			}
		}
		return tRound;
	}
	
	/// <summary>
	/// Empties all the parallel race-world lists together, so their lengths stay equal.
	/// </summary>
	public static void ClearRaceWorldList()
	{
		RaceF.gRAW_No.Clear();
		RaceF.gRAW_Desc.Clear();
		RaceF.gRAW_Distance.Clear();
		RaceF.gRAW_Land.Clear();
		RaceF.gRAW_Ground.Clear();
		RaceF.gRAW_Racecourse.Clear();
		RaceF.gRAW_Class.Clear();
		RaceF.gRAW_Int.Clear();
		RaceF.gRAW_ActionPoint.Clear();
		RaceF.gRAW_RegisterCredits.Clear();
		RaceF.gRAW_FirstCredits.Clear();
		RaceF.gRAW_SecondCredits.Clear();
		RaceF.gRAW_ThirdCredits.Clear();
		RaceF.gRAW_Condition.Clear();
		RaceF.gRAW_WT.Clear();
		RaceF.gRAW_Weather.Clear();
		RaceF.gRAW_NoofRaceHorse.Clear();
		RaceF.ButRaceWorld.Clear();
		RaceF.gMDRaceWorld.Clear();
	}
	
	/// <summary>
	/// Appends one blank row to every parallel list (zero, an empty string, an empty Rect or
	/// false), so the new index is valid in each list.
	/// </summary>
	public static void PushRaceWorldList()
	{
		RaceF.gRAW_No.Push(0);
		RaceF.gRAW_Desc.Push(string.Empty);
		RaceF.gRAW_Distance.Push(0);
		RaceF.gRAW_Land.Push(0);
		RaceF.gRAW_Ground.Push(0);
		RaceF.gRAW_Racecourse.Push(string.Empty);
		RaceF.gRAW_Class.Push(0);
		RaceF.gRAW_Int.Push(0);
		RaceF.gRAW_ActionPoint.Push(0);
		RaceF.gRAW_RegisterCredits.Push(0);
		RaceF.gRAW_FirstCredits.Push(0);
		RaceF.gRAW_SecondCredits.Push(0);
		RaceF.gRAW_ThirdCredits.Push(0);
		RaceF.gRAW_Condition.Push(string.Empty);
		RaceF.gRAW_WT.Push(0);
		RaceF.gRAW_Weather.Push(0);
		RaceF.gRAW_NoofRaceHorse.Push(0);
		RaceF.ButRaceWorld.Push(new Rect(0, 0, 0, 0));
		RaceF.gMDRaceWorld.Push(false);
	}
	
	/// <summary>
	/// For races without the INT flag, returns 1 when lChampInCount equals this race count, 2 when
	/// lChampFightCount does, and 0 otherwise; the first match wins if both are equal. Races with
	/// the INT flag always give 0. The three payout helpers below reduce their amount on any
	/// non-zero result.
	/// </summary>
	public static int CheckGroupChampCount(long lRacCount, int lRacGroup, int lRacNo, long lChampInCount, long lChampFightCount)
	{
		int tCount = 0;
		
		if (RaceF.gRaceInt[lRacGroup, lRacNo] == 0) {
			if (lChampInCount == lRacCount) {
				tCount = 1;
				} else if (lChampFightCount == lRacCount) {
				tCount = 2;
			}
		}
		return tCount;
	}
	
	/// <summary>
	/// Register credits, halved when CheckGroupChampCount is non-zero: 160 becomes 80, and 5
	/// becomes 2 through integer division.
	/// </summary>
	public static int getRegisterCredits(long lRacCount, int lRacGroup, int lRacNo, long lChampInCount, long lChampFightCount)
	{
		int tValue = RaceF.gRaceRegisterCredits[lRacGroup, lRacNo];
		if (CheckGroupChampCount(lRacCount, lRacGroup, lRacNo, lChampInCount, lChampFightCount) != 0) {
			tValue = (int)PubF.Int(tValue / 2);
		}
		return tValue;
	}
	
	/// <summary>
	/// First prize, which drops to zero under the same condition.
	/// </summary>
	public static int getRaceFirstPrize(long lRacCount, int lRacGroup, int lRacNo, long lChampInCount, long lChampFightCount)
	{
		int tValue = RaceF.gRaceFirstCredits[lRacGroup, lRacNo];
		if (CheckGroupChampCount(lRacCount, lRacGroup, lRacNo, lChampInCount, lChampFightCount) != 0) {
			tValue = 0;
		}
		return tValue;
	}
	
	/// <summary>
	/// Second prize, which likewise drops to zero under that condition.
	/// </summary>
	public static int getRaceSecondPrize(long lRacCount, int lRacGroup, int lRacNo, long lChampInCount, long lChampFightCount)
	{
		int tValue = RaceF.gRaceSecondCredits[lRacGroup, lRacNo];
		if (CheckGroupChampCount(lRacCount, lRacGroup, lRacNo, lChampInCount, lChampFightCount) != 0) {
			tValue = 0;
		}
		return tValue;
	}
}
