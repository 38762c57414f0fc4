/*
 * Declares shared static string fields and string arrays, grouped by screen, plus a message table
 * read on demand. Scalars start as string.Empty and array elements start as null until something
 * assigns them. Init_Language calls one of Init_Chinese, Init_SimChinese or Init_English according
 * to PubF.gLang. getMsg loads the tab-separated lines of the embedded Messages.txt into gMsgList
 * on its first call, then looks up a key and puts up to three values in place of {0}, {1} and {2}.
 * ChangeSystemMessage sends server text that begins with "@" through getMsg and returns any other
 * text unchanged.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public partial class TxtF : MonoBehaviour
{
	/// <summary>
	/// Being static, these fields belong to the type, not to a TxtF component, so any code can read
	/// them without finding an instance. Each starts as string.Empty, so a read before a language
	/// is set gives an empty string rather than null.
	/// </summary>
	[NonSerialized] public static string 
	
	// Day Land。
	Pub_Day = string.Empty,
	Pub_GreenLand = string.Empty,
	Pub_DirtLand = string.Empty, 
	Pub_Rain3Land = string.Empty, 
	Pub_Rain4Land = string.Empty, 
	Pub_RunNo = string.Empty, 
	Pub_RunNo2 = string.Empty, 
	Pub_HorseQty = string.Empty, 
	
	// Notice。
	Pub_Notice1 = string.Empty, 
	Pub_Notice2 = string.Empty, 
	Pub_Notice3 = string.Empty, 
	Pub_Notice4 = string.Empty,
	Pub_Notice5 = string.Empty,
	
	// 聊天室
	Chat_Title = string.Empty, 
	Chat_SelectTitle = string.Empty, 
	Chat_AllowSpeak1 = string.Empty, 
	Chat_AllowSpeak2 = string.Empty, 
	
	// 登入
	Login_InputInviteCode = string.Empty,
	Login_SelectGirl = string.Empty, 
	Login_GirlName = string.Empty,
	Login_GirlNation = string.Empty, 
	Login_GirlBirth = string.Empty, 
	Login_GirlConstellation = string.Empty, 
	Login_Girlblood = string.Empty;
	
	// 女生資料。
	[NonSerialized] public static string[] Login_GirlInfo = new string[7];
	
	/// <summary>
	/// Login_GirlInfo, declared just above, has seven slots (0 to 6), each null until assigned.
	/// Unlike the scalar fields around it, an unassigned slot is null and not string.Empty.
	/// </summary>
	[NonSerialized] public static string
	
	// 郵件。
	Mail_Title = string.Empty, 
	Mail_Sec = string.Empty, 
	Mail_Min = string.Empty,
	Mail_Hrs = string.Empty,
	Mail_Day = string.Empty,
	Mail_MailFrom = string.Empty, 
	Mail_MailTo = string.Empty, 
	Mail_SystemSend = string.Empty, 
	
	// 活動
	News_Events1 = string.Empty, 
	News_Events2 = string.Empty, 
	News_Events3 = string.Empty, 
	News_EventsGiftGet = string.Empty,
	News_EventsGiftGot = string.Empty, 
	
	// User
	User_SpecialPoint = string.Empty,
	User_ID = string.Empty,
	User_TransferID = string.Empty, 
	User_Name = string.Empty, 
	User_InviteCode = string.Empty, 
	User_Password = string.Empty, 
	User_Record = string.Empty,
	User_ChampRecord = string.Empty,
	User_HorseReady = string.Empty,
	User_HorseList = string.Empty,
	User_CurHorse = string.Empty, 
	User_MaxHorse = string.Empty, 
	User_GroupName = string.Empty,
	User_Friend = string.Empty,
	User_WorldRank = string.Empty,
	User_TopTrainer = string.Empty,
	User_TopHorse = string.Empty, 
	User_UserCurPoint = string.Empty, 
	User_UserSeries = string.Empty, 
	User_UserSeries_Long = string.Empty, 
	User_JockeyCoupon = string.Empty, 
	User_Coin = string.Empty, 
	User_Credits = string.Empty, 
	User_ActionPoint = string.Empty, 
	User_SetPassword = string.Empty, 
	User_ChangePassword = string.Empty, 
	User_InputOldPassword = string.Empty, 
	User_InputNewPassword = string.Empty, 
	User_InputNewPassword2 = string.Empty, 
	User_Recover = string.Empty, 
	User_ChangeShirtTitle = string.Empty,
	User_TopCup = string.Empty,
	User_Girl = string.Empty,
	User_Year = string.Empty,
	User_NextMonth = string.Empty;
	
	/// <summary>
	/// User_MonthStr has 13 slots, so indexes 0 through 12 are valid, and month number 12 can be
	/// used directly as an index. User_WeekStr has 5 slots, 0 to 4. Either array throws
	/// IndexOutOfRangeException past its last slot, and every slot reads null until set.
	/// </summary>
	[NonSerialized] public static string[]
	// 12 個月份。
	User_MonthStr = new string[13],
	// 5 個星期。
	User_WeekStr = new string[5];
	
	/// <summary>
	/// These scalar fields also start as string.Empty. HorseChamp_Desc, declared after this group,
	/// has nine slots (0 to 8), each null until assigned.
	/// </summary>
	[NonSerialized] public static string
	User_InputPublicMsg = string.Empty,
	User_PublicMsg = string.Empty,
	
	// 馬匹資料
	Horse_Meter = string.Empty, 
	Horse_Sex = string.Empty, 
	Horse_SexM = string.Empty,
	Horse_SexF = string.Empty, 
	Horse_Distance = string.Empty, 
	Horse_NewDistance = string.Empty, 
	Horse_RunningMethod = string.Empty, 
	Horse_GoodRM = string.Empty, 
	Horse_Green = string.Empty, 
	Horse_Dirt = string.Empty, 
	Horse_Rain = string.Empty, 
	Horse_Father = string.Empty, 
	Horse_Mother = string.Empty, 
	Horse_Weight = string.Empty,
	Horse_AllowTrain = string.Empty, 
	Horse_AllowTrainUp = string.Empty, 
	Horse_AllowTrainDown = string.Empty, 
	Horse_Age = string.Empty,
	Horse_Period = string.Empty,
	Horse_Point = string.Empty,
	Horse_Condition = string.Empty,
	Horse_Speed = string.Empty,
	Horse_Power = string.Empty,
	Horse_Starting = string.Empty,
	Horse_TurnRound = string.Empty,
	Horse_Control = string.Empty,
	Horse_Heart = string.Empty,
	Horse_Oblique = string.Empty,
	Horse_Fit = string.Empty, 
	Horse_FitUp = string.Empty, 
	Horse_FitDown = string.Empty,
	Horse_Clockwise = string.Empty,
	Horse_CounterClock = string.Empty,
	Horse_BornFlag = string.Empty,
	Horse_PeriodType1 = string.Empty,
	Horse_PeriodType2 = string.Empty,
	Horse_PeriodType3 = string.Empty,
	Horse_Period1 = string.Empty,
	Horse_Period2 = string.Empty,
	Horse_Period3 = string.Empty,
	Horse_Retire = string.Empty,
	Horse_Name = string.Empty,
	Horse_Grade = string.Empty,
	Horse_ShortDistance = string.Empty,
	Horse_Info = string.Empty,
	Horse_RecordStr = string.Empty,
	Horse_RecordCup = string.Empty,
	Horse_Last10Race = string.Empty,
	Horse_NoofRace = string.Empty,
	Horse_WinAmount = string.Empty,
	Horse_InputName = string.Empty,
	Horse_WinRace = string.Empty,
	Horse_TopofHorse = string.Empty,
	Horse_BreedType = string.Empty,
	Horse_Born_0 = string.Empty,
	Horse_Born_1 = string.Empty,
	Horse_Born_2 = string.Empty,
	Horse_Run = string.Empty,
	Horse_BornFigure = string.Empty,
	Horse_Recover = string.Empty,
	Horse_CoinToRecover = string.Empty,
	Horse_AllowTransfer = string.Empty,
	Horse_Star = string.Empty,
	Horse_AgeYear = string.Empty, 
	Horse_AgeMonth = string.Empty,
	Horse_Tired = string.Empty,
	Horse_OverHeight = string.Empty,
	Horse_LessHeight = string.Empty,
	Horse_NormalHeight = string.Empty;
	
	// 國王生涯紀錄。
	[NonSerialized] public static string[] HorseChamp_Desc = new string[9];
	
	// 加強能力。
	[NonSerialized] public static string Horse_ItemRule = string.Empty;
	
	/// <summary>
	/// Each array's length fixes how many entries it holds, from Horse_NewHB's single slot up to
	/// Horse_NewHD's 13. The nine Horse_ItemName arrays have six slots each, and Horse_Color has 26
	/// (0 to 25). A new array's elements are null, so code reading a slot before it is filled gets
	/// null, not an empty string.
	/// </summary>
	[NonSerialized] public static string[]
	Horse_NewHA = new string[6],
	Horse_NewHB = new string[1],
	Horse_NewHC = new string[4],
	Horse_NewHD = new string[13],
	Horse_NewHE = new string[11],
	Horse_NewHF = new string[5],
	Horse_NewHG = new string[5],
	Horse_NewHH = new string[6],
	Horse_NewHI = new string[5],
	Horse_NewHJ = new string[5],
	Horse_NewHK = new string[11],
	Horse_NewHL = new string[4],
		
	// 餵食。
	Horse_Item = new string[5],
	Horse_ItemName1 = new string[6],
	Horse_ItemName2 = new string[6],
	Horse_ItemName3 = new string[6],
	Horse_ItemName4 = new string[6],
	Horse_ItemName5 = new string[6],
	Horse_ItemName6 = new string[6],
	Horse_ItemName7 = new string[6],
	Horse_ItemName8 = new string[6],
	Horse_ItemName9 = new string[6],
		
	// 顏色。
	Horse_Color = new string[26];
	
	/// <summary>
	/// TrainingNew_Train, declared after this group, has nine slots, 0 to 8.
	/// </summary>
	[NonSerialized] public static string
	Horse_ButtonTraining = string.Empty, 
	Horse_ButtonEat = string.Empty,
	
	// 道具。		
	ItemList_Bag = string.Empty,
	ItemList_Desc = string.Empty,

	// 騎師指南。
	JockeyGuide_Title = string.Empty;
	
	// 訓練及用道具。
	[NonSerialized] public static string[] TrainingNew_Train = new string[9];
	
	/// <summary>
	/// These scalar fields start as string.Empty, unlike the array slots before and after them.
	/// </summary>
	[NonSerialized] public static string
	TrainingNew_Single = string.Empty, 
	TrainingNew_Double = string.Empty,
	TrainingNew_Normal = string.Empty, 
	TrainingNew_Hard = string.Empty, 
	TrainingNew_Confirm = string.Empty, 
	TrainingNew_Hints = string.Empty, 
	TrainingNew_Use_Warn1 = string.Empty, 
	TrainingNew_Use_Warn2 = string.Empty, 
	TrainingNew_Use_Warn3 = string.Empty,
	TrainingNew_Eat2_Warn = string.Empty;
	
	/// <summary>
	/// Eight slots, 0 to 7, each null until assigned.
	/// </summary>
	[NonSerialized] public static string[] TrainingNew_Eat = new string[8];
		
	/// <summary>
	/// A single declaration covers every field from here down to DailyBonus_Header. Each starts as
	/// string.Empty.
	/// </summary>
	[NonSerialized] public static string
	// 看醫生。
	TrainingNew_HospitalConfirm = string.Empty,
	
	// 下注。
	Bet_Win = string.Empty,
	Bet_Place = string.Empty,
	Bet_Q = string.Empty, 
	Bet_PQ = string.Empty, 
	Bet_TRIO = string.Empty, 
	Bet_ConfirmBet1 = string.Empty, 
	Bet_CancelBet1 = string.Empty,
	Bet_ChangeUnit = string.Empty, 
	Bet_TotalBet = string.Empty, 
	Bet_MaxBet = string.Empty, 
	Bet_Q1 = string.Empty, 
	Bet_Q2 = string.Empty, 
	Bet_PQ2 = string.Empty, 
	Bet_T = string.Empty, 
	Bet_QMix = string.Empty, 
	Bet_Pay = string.Empty, 
	Bet_Type = string.Empty, 
	Bet_ResultNo = string.Empty, 
	Bet_UserGetPay = string.Empty, 
	Bet_TotalPay = string.Empty, 
	Bet_Bet = string.Empty, 
	BetT1 = string.Empty, 
	BetT2 = string.Empty, 
	BetT3 = string.Empty, 
	BetTotalTBet = string.Empty, 
	Bet_NoBodyWinT = string.Empty, 
	Bet_EachBet = string.Empty,
	Bet_Betting = string.Empty, 
	
	// 換馬。
	BuyHorse_BuyHorse = string.Empty,
	BuyHorse_BuyTenHorse = string.Empty, 	
	BuyHorse_EventHeader = string.Empty, 
	BuyHorse_EventTitle2 = string.Empty, 
	BuyHorse_EventTitle3 = string.Empty, 
	BuyHorse_EndEvent = string.Empty, 
	BuyHorse_From = string.Empty, 
	BuyHorse_To = string.Empty, 
	BuyHorse_BuyHorseRecordTitle = string.Empty, 
	BuyHorse_Point = string.Empty, 
	BuyHorse_RetrunCoin = string.Empty, 
	BuyHorse_AddPointTitle = string.Empty,
	BuyHorse_AddPoint = string.Empty, 
	BuyHorse_AddPointPoint = string.Empty, 
	
	// 配種。
	Breed_FM = string.Empty, 
	Breed_Series = string.Empty, 
	Breed_Ability = string.Empty,
	Breed_ConfirmBorn1 = string.Empty, 
	Breed_BornRate = string.Empty, 
	
	// 每日登陸。
	DailyBonus_Header = string.Empty;

	/// <summary>
	/// Eight slots, so indexes 0 through 7 are valid. Index 7 is the last one that does not throw.
	/// </summary>
	[NonSerialized] public static string[] DailyBonus_Day = new string[8];
		
	/// <summary>
	/// Scalar text fields that start as string.Empty and are shared through the type.
	/// </summary>
	[NonSerialized] public static string
	// Facebook。
	Facebook_ShareTitle = string.Empty,
	Facebook_Message = string.Empty,
	Facebook_Text1 = string.Empty,
	Facebook_Text2 = string.Empty,
	Facebook_RaceText1 = string.Empty,
	Facebook_RaceText2 = string.Empty,
	Facebook_RaceText3 = string.Empty,
	
	// 好友名單。
	Friend_Title1 = string.Empty,
	Friend_Title2 = string.Empty, 
	Friend_Title3 = string.Empty,
	Friend_Title4 = string.Empty, 
	Friend_Title5 = string.Empty, 
	Friend_Invite = string.Empty, 
	Friend_ConfirmInvite = string.Empty, 
	Friend_RejectInvite = string.Empty,
	Friend_Delete = string.Empty, 
	
	// 公會。
	Group_Title1 = string.Empty,
	Group_Title2 = string.Empty, 
	Group_Title3 = string.Empty,
	Group_Title4 = string.Empty, 
	Group_Title5 = string.Empty,
	Group_Title6 = string.Empty,
	Group_Name = string.Empty, 
	Group_Leader = string.Empty, 
	Group_Member = string.Empty,
	Group_WorldRank = string.Empty, 
	Group_CurPoint = string.Empty, 
	Group_MemberGrade = string.Empty;
	
	/// <summary>
	/// Ten slots, 0 to 9, each null until assigned.
	/// </summary>
	[NonSerialized] public static string[] Group_Grade = new string[10];
	
	/// <summary>
	/// Another run of static strings that start as string.Empty. Race_RegisterMessage, declared
	/// after it, is an array of 19 slots (0 to 18).
	/// </summary>
	[NonSerialized] public static string
	Group_List = string.Empty, 
	Group_InputName = string.Empty,
	Group_TopOfGroup = string.Empty,
	Group_InviteRequest = string.Empty,
	Group_Credits = string.Empty,
	Group_Coin = string.Empty,
	Group_PrivateNotice = string.Empty, 
	Group_InputNotice = string.Empty,
	Group_RequestTrainer = string.Empty,
	Group_InviteGRPID = string.Empty, 
	Group_Take = string.Empty, 
	Group_Earn = string.Empty,
	Group_Paid = string.Empty,
	Group_PaidTo = string.Empty, 
	Group_Message = string.Empty, 
	Group_Delete = string.Empty,
	Group_Payment = string.Empty, 
	Group_PaymentCoin = string.Empty,
	Group_PaymentCredits = string.Empty, 
	
	// 禮物盒。
	Gift_Title = string.Empty, 
	Gift_Events = string.Empty,
	Gift_Desc = string.Empty,
	Gift_Date = string.Empty,
	Gift_ExpiredDate = string.Empty,
	Gift_Get = string.Empty,
	
	// 出賽名單。
	Race_RaceName = string.Empty,
	Race_Class = string.Empty, 
	Race_Distance = string.Empty,
	Race_Land = string.Empty,
	Race_Racecourse = string.Empty,
	Race_WT = string.Empty, 
	Race_ShortPrize = string.Empty,	
	Race_RegisterFee = string.Empty, 
	Race_NowRace = string.Empty,
	Race_RaceReplay = string.Empty,
	Race_RaceCard = string.Empty,
	Race_StartTime = string.Empty,
	Race_HorseNo = string.Empty,
	Race_DrawNo = string.Empty,
	Race_Fit = string.Empty,
	Race_JockeyName = string.Empty,
	Race_RunningMethod = string.Empty, 
	Race_HorseWeight = string.Empty, 
	Race_ResultList = string.Empty, 
	Race_FullWin = string.Empty,
	Race_Start = string.Empty,
	Race_End = string.Empty,
	Race_NextStart = string.Empty,
	Race_ChampComeSoon = string.Empty, 
	Race_Record = string.Empty;
	
	/// <summary>
	/// Nineteen slots, so the highest valid index is 18.
	/// </summary>
	[NonSerialized] public static string[] Race_RegisterMessage = new string[19];
	
	/// <summary>
	/// One declaration runs from here through Result_PayGift, all starting as string.Empty.
	/// Series_Group, Series_Condition and Series_Round that follow have seven slots each, 0 to 6.
	/// </summary>
	[NonSerialized] public static string
	Race_ResultNo = string.Empty,
	Race_LBW = string.Empty,
	Race_FinishTime = string.Empty,	
	Race_SeriesObtain = string.Empty,
	Race_SeriesHorse = string.Empty,
	
	// 牧場。
	RanchBornHorse = string.Empty,	
	RanchSelectRecoverHorse = string.Empty, 
	RanchSelectMHorse = string.Empty, 
	RanchSelectFHorse = string.Empty, 
	
	// 比赛列表。
	RaceList_WT126 = string.Empty, 
	RaceList_NormalWT = string.Empty, 
	RaceList_ActionPoint = string.Empty, 
	RaceList_WinPrize = string.Empty, 
	RaceList_SecondPrize = string.Empty, 
	RaceList_CurPoint = string.Empty, 
	RaceList_CurRegister = string.Empty, 
	RaceList_CurRecord = string.Empty, 
	RaceList_LastRecord = string.Empty, 
	RaceList_HorseWT1 = string.Empty, 
	RaceList_HorseWT2 = string.Empty,
	RaceList_TrainerAdvice2 = string.Empty,
	RaceList_HorseWT = string.Empty, 
	RaceList_RaceCondition = string.Empty, 
	RaceList_Strange = string.Empty,
	RaceList_Oblique = string.Empty,
	RaceList_LeftRightTurn = string.Empty, 
	
	RecoverAP_Title = string.Empty, 
	RecoverAP_Name = string.Empty,
	
	// 全部排名。
	AllRanking_Title = string.Empty, 
	AllRanking_Desc = string.Empty,   
	AllRanking_Rank = string.Empty, 
	
	// 戰績。
	Record_UserRecordTitle = string.Empty,
	Record_HorseRecordTitle = string.Empty,
	Record_GroupRecordTitle = string.Empty,
	Record_BetRecordTitle = string.Empty,
	Record_User_FullWin_Prize = string.Empty,
	Record_User_FullWin_SuccessRace = string.Empty, 
	Record_User_G1Champ = string.Empty,
	Record_User_G1ChampHistory = string.Empty,
	Record_User_G2Champ = string.Empty, 
	Record_User_G2Champ_Restrict = string.Empty, 
	Record_User_G2ChampHistory = string.Empty, 
	Record_User_Champ = string.Empty, 
	Record_User_ChampHistory = string.Empty, 
	Record_UserWorld = string.Empty, 
	Record_UserWorldHistory = string.Empty, 
	Record_User_TopTrainer = string.Empty, 
	Record_User_TopTrainerCur = string.Empty, 
	Record_User_TopTrainerPrev = string.Empty, 
	Record_User_NoofTopTrainer = string.Empty,
	Record_User_NoofTop = string.Empty,
	Record_User_NoofG1 = string.Empty,
	Record_User_FullWinRecord = string.Empty, 
	Record_User_TopTrainerChamp = string.Empty,
	Record_Horse_Champ = string.Empty, 
	Record_Horse_ChampHistory = string.Empty, 
	Record_Horse_TopofHorse = string.Empty, 
	Record_Horse_TopofHorseCur = string.Empty, 
	Record_Horse_TopofHorsePrev = string.Empty, 
	Record_Horse_NoofTopHorse = string.Empty, 
	Record_Horse_NoofTop = string.Empty, 
	Record_Horse_SeriesRecord = string.Empty, 
	Record_Horse_TopofHorseChamp = string.Empty,
	Record_Group_G1Champ = string.Empty, 
	Record_Group_G1ChampHistory = string.Empty, 
	Record_Group_Champ = string.Empty, 
	Record_Group_ChampHistory = string.Empty, 
	Record_Group_TopofGroup = string.Empty, 
	Record_Group_TopofGroupCur = string.Empty, 
	Record_Group_TopofGroupPrev = string.Empty, 
	Record_Group_NoofG1 = string.Empty, 
	Record_Group_TopofGroupChamp = string.Empty,
	Record_X2 = string.Empty,
	Record_HorseX2 = string.Empty,
	Record_LastWinner = string.Empty, 
	Record_Score = string.Empty,
	Record_UserBet = string.Empty, 
	Record_UserBetHistory = string.Empty, 
	Record_UserAccBet = string.Empty, 
	Record_UserAccBetHistory = string.Empty,
	Record_CurBet = string.Empty, 
	Record_PressReload = string.Empty, 
	Record_TotalPoint = string.Empty, 
	Record_CurPoint = string.Empty, 
	Record_FinishDate = string.Empty,
	Record_BetDateTime = string.Empty, 
	Record_BetTop = string.Empty,
	Record_BetBet = string.Empty,
	Record_AccWin = string.Empty,
	Record_NoofBet = string.Empty,
	
	// 結果
	Result_Title = string.Empty,
	Result_WinCreditsCoin = string.Empty,
	Result_SpecialCreditsCoin = string.Empty, 
	Result_FullWinCreditsCoin = string.Empty,
	Result_GroupCreditsCoin = string.Empty,
	Result_ReduceJockeyCredits = string.Empty, 
	Result_ReduceGroupCredits = string.Empty, 
	Result_NoWin = string.Empty,
	Result_TotalPrize = string.Empty,
	Result_PayGift = string.Empty;
	
	// 系列賽任務。
	[NonSerialized] public static string[]
	Series_Group = new string[7],
	Series_Condition = new string[7],
	Series_Round = new string[7];
	
	/// <summary>
	/// Static strings starting as string.Empty. Shop_BuyCreditsDesc and Shop_BuyCoinDesc after them
	/// have six slots each.
	/// </summary>
	[NonSerialized] public static string
	Series_Event1 = string.Empty,
	Series_ConditionTitle = string.Empty,
	Series_ConditionSuccess = string.Empty,
	Series_Result = string.Empty,
	
	// 設定。
	Setting_SysTime = string.Empty, 
	Setting_BackMusic = string.Empty, 
	Setting_Sound = string.Empty, 
	Setting_Graphic = string.Empty, 
	Setting_BG = string.Empty, 
	Setting_ServiceAgree = string.Empty, 
	Setting_ResetAccount = string.Empty, 
	
	// 商店。
	Shop_Buy = string.Empty, 
	Shop_StockQty = string.Empty, 
	Shop_Stock = string.Empty;
	
	/// <summary>
	/// The two arrays have the same length, six, so one index from 0 to 5 is valid in both.
	/// </summary>
	[NonSerialized] public static string[]
	Shop_BuyCreditsDesc = new string[6],
	Shop_BuyCoinDesc = new string[6];
	
	/// <summary>
	/// Scalar shop fields, each string.Empty until assigned.
	/// </summary>
	[NonSerialized] public static string
	Shop_DailyJetso = string.Empty, 
	Shop_5Star_Born1 = string.Empty,
	Shop_5Star_Born2 = string.Empty,
	Shop_5Star_Run = string.Empty,
	Shop_6Star_Born1 = string.Empty,
	Shop_6Star_Born2 = string.Empty,
	Shop_6Star_Run = string.Empty,
	Shop_PaymentHorse5Born0_1 = string.Empty, 
	Shop_PaymentHorse5Born1_1 = string.Empty, 
	Shop_PaymentHorse5Born2_1 = string.Empty, 
	Shop_PaymentHorse6Born0_1 = string.Empty, 
	Shop_PaymentHorse6Born1_1 = string.Empty, 
	Shop_PaymentHorse6Born2_1 = string.Empty, 
	Shop_PaymentHorse5Born0_2 = string.Empty, 
	Shop_PaymentHorse5Born1_2 = string.Empty, 
	Shop_PaymentHorse5Born2_2 = string.Empty, 
	Shop_PaymentHorse6Born0_2 = string.Empty, 
	Shop_PaymentHorse6Born1_2 = string.Empty, 
	Shop_PaymentHorse6Born2_2 = string.Empty,
	Shop_PackageSell = string.Empty, 
	Shop_RemindTime = string.Empty, 
	Shop_FinishPackageSell = string.Empty;
	
	/// <summary>
	/// Four slots, 0 to 3, each null until assigned.
	/// </summary>
	[NonSerialized] public static string[] Shop_Package = new string[4];
	
	/// <summary>
	/// Static strings starting as string.Empty. Weather_Str, declared after this group, has five
	/// slots, 0 to 4.
	/// </summary>
	[NonSerialized] public static string
	Shop_StartTime = string.Empty, 
	Shop_BuyAlready = string.Empty,
	Shop_PaymentGift1 = string.Empty,
	Shop_PaymentGift2 = string.Empty,
	Shop_PaymentGift4 = string.Empty,
	Shop_PaymentGift5 = string.Empty,
	Shop_BuyItem = string.Empty, 
	Shop_BuyQty = string.Empty, 
	Shop_FirstHorse1 = string.Empty,
	Shop_PayNow = string.Empty,
	Shop_FirstItem1 = string.Empty,
	Shop_FirstItem2 = string.Empty,
	Shop_FirstItem3 = string.Empty,
	Shop_FirstItem4 = string.Empty,
	Shop_SpecialGiftHorse = string.Empty, 
	
	// 選擇騎師。
	SelectJockey_Title = string.Empty, 
	SelectJockey_Per2 = string.Empty, 
	SelectJockey_Hire = string.Empty,
	SelectJockey_JockeyTime = string.Empty, 
	SelectJockey_NeverJockey = string.Empty,
	SelectJockey_Nation = string.Empty, 
	SelectJockey_Pay = string.Empty, 
	SelectJockey_Match = string.Empty, 
	SelectJockey_JCPCS = string.Empty;
	
	// 天氣。
	[NonSerialized] public static string[] Weather_Str = new string[5];
	
	/// <summary>
	/// The last group of fields. The win distance texts and the four gC fields all start as
	/// string.Empty.
	/// </summary>
	[NonSerialized] public static string
	// 著差描述。
	WinDistance_Level = string.Empty, 
	WinDistance_Nose = string.Empty, 
	WinDistance_ShortHead = string.Empty,
	WinDistance_Head = string.Empty,
	WinDistance_Neck = string.Empty,
	WinDistance_1Over4 = string.Empty,
	WinDistance_1Over2 = string.Empty,
	WinDistance_3Over4 = string.Empty,
	WinDistance_1Body = string.Empty,
	WinDistance_Body = string.Empty,
	WinDistance_Nil = string.Empty,
	WinDistance_Lost = string.Empty,

	// 背景顏色。
	gCDefault = string.Empty, 
	gCBlue = string.Empty,
	gCRed = string.Empty,
	gCGreen = string.Empty;
	
	// Message texts by key, read once from Messages.txt (Key<TAB>text, {0} {1} {2} where the values go).
	static Dictionary<string, string> gMsgList;
	
	/// <summary>
	/// Fills the text fields in the language of PubF.gLang: 1 traditional Chinese, 3 simplified
	/// Chinese, any other English.
	/// </summary>
	public static void Init_Language()
	{
		// Only the values 1 and 3 pick a Chinese setup. Every other value of PubF.gLang, for
		// example 0 or 2, falls through to Init_English.
		if (PubF.gLang == 1)
			Init_Chinese();
		else if (PubF.gLang == 3)
			Init_SimChinese();
		else
			Init_English();
	}
	
	/// <summary>
	/// Same as the four-argument form with all three values empty, so any {0}, {1} or {2} in the
	/// text is removed rather than left visible.
	/// </summary>
	public static string getMsg(string lKey)
	{
		return getMsg(lKey, string.Empty, string.Empty, string.Empty);
	}
	
	/// <summary>
	/// Fills {0} with lValue1. {1} and {2} are replaced by empty strings.
	/// </summary>
	public static string getMsg(string lKey, string lValue1)
	{
		return getMsg(lKey, lValue1, string.Empty, string.Empty);
	}
	
	/// <summary>
	/// Fills {0} and {1}. {2} is replaced by an empty string.
	/// </summary>
	public static string getMsg(string lKey, string lValue1, string lValue2)
	{
		return getMsg(lKey, lValue1, lValue2, string.Empty);
	}
	
	/// <summary>
	/// The message text of lKey with the values put in; an unknown or empty key gives an empty string.
	/// </summary>
	public static string getMsg(string lKey, string lValue1, string lValue2, string lValue3)
	{
		// Receives the stored text when the key is found.
		string lText;
		// Loading is lazy: the first call to any getMsg overload reads the resource. After that
		// gMsgList is set and the check skips. If loading throws, gMsgList stays null and the next
		// call tries again.
		if (gMsgList == null)
			Load_Messages();
		// A key that is not in the file returns string.Empty, as does an empty key, because
		// Load_Messages never stores a line whose tab is at position 0. A null lKey makes
		// Dictionary.TryGetValue throw ArgumentNullException rather than return empty.
		if (!gMsgList.TryGetValue(lKey, out lText))
			return string.Empty;
		// The placeholders are replaced in order, so a value containing a later placeholder is
		// itself changed. For example, with text "A {0}", lValue1 "{1}" and lValue2 "B", the first
		// Replace gives "A {1}" and the second gives "A B". A null value removes its placeholder,
		// as String.Replace does with a null replacement.
		return lText.Replace("{0}", lValue1).Replace("{1}", lValue2).Replace("{2}", lValue3);
	}
	
	// "\n" in the file is a line break, which the message box makes at Chr(13).
	static void Load_Messages()
	{
		// Built in a local and stored in gMsgList only after the whole resource has been read, so
		// getMsg never sees a half-filled table.
		Dictionary<string, string> lList = new Dictionary<string, string>();
		string lLine;
		int lTab;
		// GetManifestResourceStream returns null when no resource named "Messages.txt" is embedded
		// in this assembly. The StreamReader constructor then throws ArgumentNullException. The
		// using block closes the reader and stream even if reading fails.
		using (StreamReader lReader = new StreamReader(typeof(TxtF).Assembly.GetManifestResourceStream("Messages.txt")))
		{
			// ReadLine returns null at the end of the stream, which ends the loop. A final line
			// without a newline is still read.
			while ((lLine = lReader.ReadLine()) != null)
			{
				// Only the first tab splits key from text, so any later tabs stay inside the text.
				lTab = lLine.IndexOf('\t');
				// Lines with no tab (lTab -1) or a tab at position 0 (empty key) are skipped. The
				// indexer, unlike Add, overwrites, so when a key appears twice the later line
				// wins. The Replace matches the two characters backslash and n as they appear in
				// the file.
				if (lTab > 0)
					lList[lLine.Substring(0, lTab)] = lLine.Substring(lTab + 1).Replace("\\n", PubF.Chr(13));
			}
		}
		// Storing here marks the table as loaded for every later getMsg call.
		gMsgList = lList;
	}
	
	// A system message from the server is "@Key@value1@value2@value3" and shows as getMsg(Key, values); any other text stays as it is.
	public static string ChangeSystemMessage(string lMsg)
	{
		// Only the first character is tested, so text like "Hi @all" is returned as it is.
		if (PubF.Left(lMsg, 1) != "@")
			return lMsg;
		// The message is split at each "@" into parts that ArrayStr then reads by position.
		UnityScript.Lang.Array lPart = PubF.getData2(lMsg, "@");
		// Parts 1 to 4 go to getMsg as key and three values. Because getMsg returns string.Empty
		// for an unknown key, a message starting with "@" whose key is not in Messages.txt comes
		// back empty rather than as the raw text.
		return getMsg(PubF.ArrayStr(lPart, 1, false), PubF.ArrayStr(lPart, 2, false), PubF.ArrayStr(lPart, 3, false), PubF.ArrayStr(lPart, 4, false));
	}
}
