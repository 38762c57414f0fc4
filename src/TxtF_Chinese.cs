/*
 * Fills the static text fields of the partial class TxtF with Traditional Chinese strings for a
 * horse-racing game's screens. The one method, Init_Chinese, only assigns values. The section
 * comments group the fields by the screen script that uses them. Calling the method switches every
 * field it writes to this text. Fields it does not write keep whatever value they already held.
 * The indexed tables are written by position, so each must already exist and accept the highest
 * index used here before the call.
 */
using UnityEngine;

public partial class TxtF : MonoBehaviour {
	#region Chinese
	/// <summary>
	/// Runs as one straight sequence of assignments, with no branches, return value or other side
	/// effects. A later assignment to the same slot would replace an earlier one, so order matters
	/// only if a field were set twice. Several fields get identical text, such as Bet_TRIO and
	/// Bet_T, or Bet_ChangeUnit and Bet_EachBet. This lets each screen read its own field while
	/// showing the same word.
	/// </summary>
	public static void Init_Chinese()
	{
		// common.js
		Bet_Win="獨贏";
		Bet_Place="位置";
		Bet_Q="連贏";
		Bet_PQ="位置Q";
		Bet_TRIO="三重彩";
		Bet_ConfirmBet1="確定投注";
		Bet_CancelBet1="取消投注";
		Bet_ChangeUnit="每注";
		Bet_TotalBet="總投注";
		Bet_MaxBet="最高注碼";
		Bet_Q1="馬膽";
		Bet_Q2="連贏組合";
		Bet_PQ2="位置Q組合";
		Bet_T="三重彩";
		Bet_QMix="複式投注";
		Bet_Pay="派彩";
		Bet_Type="彩池";
		Bet_ResultNo="勝出組合";
		Bet_UserGetPay="獲得彩金";
		Bet_TotalPay="總彩金";

		Bet_Bet="投注";
		// Labels for the first, second and third finishing positions, as picked in a trio bet.
		BetT1="第一名";
		BetT2="第二名";
		BetT3="第三名";
		BetTotalTBet="總注數";
		Bet_NoBodyWinT="無人中獎";
		Bet_EachBet="每注";
		Bet_Betting="投注";
		
		// com_BuyHorse.js
		BuyHorse_BuyHorse = "抽一匹馬";
		// One label is for a single horse draw and the other for a ten-draw batch.
		BuyHorse_BuyTenHorse = "十連抽";		

		BuyHorse_EventHeader="購馬優惠活動";
		BuyHorse_EventTitle2="活動開始時間";
		BuyHorse_EventTitle3="活動剩餘時間";
		BuyHorse_EndEvent="優惠活動完結";
		// Both labels end in a colon, so a start or end time can be appended directly after them.
		BuyHorse_From="由:";
		BuyHorse_To="至:";
		BuyHorse_BuyHorseRecordTitle="購馬回贈鑽石比賽";
		BuyHorse_Point="累積分數";
		BuyHorse_RetrunCoin="回贈鑽石";		

		BuyHorse_AddPointTitle="計分方法";
		BuyHorse_AddPoint="計分項目";
		BuyHorse_AddPointPoint="分數";		
		
		// com_Bread.js
		Breed_FM = "父母系";
		Breed_Series = "血緣關係";
		Breed_Ability = "能力因子";
		Breed_ConfirmBorn1 = "確定配種";
		
		// com_Chat.js
		Chat_Title="聊天室";
		Chat_SelectTitle="選擇聊天室";
		Chat_AllowSpeak1 = "";
		// The suffix starts with a space, so a seconds count placed before it stays separated. For
		// example, "30" followed by this text reads as "can speak after 30 seconds".
		Chat_AllowSpeak2 = " 秒後可以發言";
		
		// com_DailyBonus.js
		DailyBonus_Header="每日登入獎賞";
		
		// Day labels are written to indices 1 through 7, one per login day. Index 0 is never
		// written, so the table must accept index 7.
		DailyBonus_Day[1]="第1天";		
		DailyBonus_Day[2]="第2天";		
		DailyBonus_Day[3]="第3天";		
		DailyBonus_Day[4]="第4天";		
		DailyBonus_Day[5]="第5天";		
		DailyBonus_Day[6]="第6天";		
		DailyBonus_Day[7]="第7天";		
		
		// com_FaceBook.js
		Facebook_ShareTitle="Facebook 分享";
		Facebook_Message="請輸入分享信息";
		Facebook_Text1="冠軍人馬";
		Facebook_Text2="馬主總成績";
		
		Facebook_RaceText1="Facebook分享";
		Facebook_RaceText2="送你全副裝備";
		Facebook_RaceText3="";
		
		// com_Friend.js
		Friend_Title1="朋友 - 今季成績";
		Friend_Title2="朋友 - 總成績";
		Friend_Title3="";
		Friend_Title4="朋友 - 各項榮譽";
		
		Friend_Title5="朋友邀請";
		Friend_Invite="發出交友請求";
		Friend_ConfirmInvite="接受";
		Friend_RejectInvite="拒絕";
		Friend_Delete="刪除朋友";
		
		// com_Group.js
		Group_Title1="組織 - GI皇者大獎賽";
		Group_Title2="組織 - 今季成績";
		Group_Title3="組織 - 總成績";
		Group_Title4="";
		Group_Title5="組織 - 各項榮譽";
		Group_Title6="組織 - 貢獻";
		Group_Name="組織名稱";
		Group_Leader="首領";
		Group_Member="成員";
		Group_WorldRank="世界排名";
		Group_CurPoint="分數";
		Group_MemberGrade="職位";
		
		// Only indices 0, 8 and 9 get text here: member, deputy leader and leader. Grades 1 to 7
		// receive nothing, and the table must accept index 9.
		Group_Grade[0]="會員";
		Group_Grade[8]="副首領";
		Group_Grade[9]="首領";
		
		Group_List="招收新成員的組織";
		Group_InputName="輸入組織名稱";
		
		Group_TopOfGroup="最佳組織";
		Group_InviteRequest="申請入會";
		Group_Credits="組織金幣";
		Group_Coin="組織鑽石";
		Group_PrivateNotice="內部通知";
		Group_InputNotice="輸入組織內部通知";
		
		Group_RequestTrainer="申請加入組織的馬主";
		Group_InviteGRPID="邀請馬主加入組織";
		Group_Take="收取";
		Group_Earn="貢獻";
		Group_Paid="派送";
		Group_PaidTo="派給";
		Group_Message="留言版";
		Group_Delete="踢出組織";
		
		Group_Payment="購買組織鑽石或金幣";
		// The quantities 100 and 1000 are part of the label text itself. Changing the amounts sold
		// means editing these strings as well.
		Group_PaymentCoin="購買 100 粒組織鑽石";
		Group_PaymentCredits="購買 1000 枚組織金幣";
				
		// com_Gift.js
		Gift_Title="禮物包";
		Gift_Events="活動";
		Gift_Desc="獲得";
		Gift_Date="送出日期";
		Gift_ExpiredDate="請過期日前提取";
		Gift_Get="領取";
		
		// com_Horse.js
		Horse_Meter="米";
		Horse_Sex="性別";
		Horse_SexM="雄";
		Horse_SexF="雌";
		Horse_Distance="路程";
		Horse_NewDistance="新路程";
		Horse_RunningMethod="跑法";		
		Horse_GoodRM="最佳跑法";
		Horse_Green="草";
		Horse_Dirt="泥";
		Horse_Rain="雨";		
		Horse_Father="父系";
		Horse_Mother="母系";
		Horse_Weight="體重";
		Horse_AllowTrain="體力";
		Horse_AllowTrainUp="上升";
		Horse_AllowTrainDown="下降";		
		Horse_Age="馬齡";
		Horse_Period="成長";
		Horse_Point="評分";
		Horse_Condition="狀態";		
		Horse_Speed="速度";
		Horse_Power="力量";
		Horse_Starting="出閘";
		Horse_TurnRound="轉彎";
		Horse_Control="脾氣";
		Horse_Heart="鬥心";
		Horse_Oblique="斜路";
		Horse_Fit="狀態";		
		Horse_FitUp="狀態上升中";
		Horse_FitDown="狀態回落中";		
		Horse_Clockwise="順時跑";
		Horse_CounterClock="逆時跑";
		Horse_BornFlag="配種";
		
		// The first three labels name a horse's maturity type: early, standard or late. The next
		// three name its life stage: growing, fully mature or declining.
		Horse_PeriodType1="早熟型";
		Horse_PeriodType2="標準型";
		Horse_PeriodType3="遲熟型";
		Horse_Period1="成長期";
		Horse_Period2="全熟期";
		Horse_Period3="老退期";
		Horse_Retire="退役";
		
		Horse_Name="馬匹";
		Horse_Grade="星級";
		Horse_ShortDistance="路程";
		Horse_Info="馬匹資料";
		Horse_RecordStr="賽績";
		Horse_RecordCup="獎盃";
		Horse_Last10Race="近十次賽績";
		Horse_NoofRace="出賽次數";
		Horse_WinAmount="總賞金";
		Horse_InputName="輸入馬匹名稱";
		Horse_WinRace="勝出季度賽事";
		Horse_TopofHorse="榮登馬王";
		
		Horse_BreedType="馬種";
		// Horse_Born_0 to Horse_Born_2 label the three breeding kinds by their numeric suffix.
		// Horse_Run is a separate label for racing horses.
		Horse_Born_0="回復馬";
		Horse_Born_1="繁殖馬";
		Horse_Born_2="種馬";
		Horse_Run="競賽馬";
	
		Horse_BornFigure="配種值";
		Horse_Recover="配種次數";
		Horse_CoinToRecover="使用鑽石回復100%配種值";
		
		Horse_AllowTransfer="轉倉";
		
		Horse_Star="級數";
		
		// Year and month unit suffixes, so 4, this text, 3 and Horse_AgeMonth together read as
		// four years three months.
		Horse_AgeYear="歲";
		Horse_AgeMonth="月";
		
		Horse_Tired="疲勞度";
		
		Horse_OverHeight = "超重";
		Horse_LessHeight = "過輕";
		Horse_NormalHeight = "標準";

		Horse_ButtonTraining = "訓練";
		Horse_ButtonEat ="飼料";
				
	 	// Names of eight championship events, at indices 1 through 8.
	 	HorseChamp_Desc[1]="競馬皇者大賽";
	 	HorseChamp_Desc[2]="短途皇者大賽";
	 	HorseChamp_Desc[3]="中距離皇者大賽";
	 	HorseChamp_Desc[4]="長途皇者大賽";
	 	HorseChamp_Desc[5]="五星皇者大賽";
	 	HorseChamp_Desc[6]="馬后大賽";
	 	HorseChamp_Desc[7]="配種馬皇者大賽";
	 	HorseChamp_Desc[8]="六星皇者大賽";

		// Rule text saying medicines can be given only after the horse is fully mature.
		Horse_ItemRule = "馬匹全熟期後才可以注射藥物";

		// Item names at indices 1 through 4. The description tables below also fill index 5, which
		// has no name entry here.
		Horse_Item[1] = "高鈣片";
		Horse_Item[2] = "電解質";
		Horse_Item[3] = "氨基酸";
		Horse_Item[4] = "試情";
		
		// Each item's description is split across nine parallel tables, Horse_ItemName1 to
		// Horse_ItemName9, all indexed by the same item number. Item 1 uses five lines. The
		// remaining tables for that index are set to empty strings.
		Horse_ItemName1[1]="含有豐富鈣質的內服藥物，讓馬匹更有效率攝取";
		Horse_ItemName2[1]="鈣質，促進骨骼健康發育，強健骨骼及關節活動，";
		Horse_ItemName3[1]="並幫助維持血壓平衡。";
		Horse_ItemName4[1]="＊提升速度或力量能力上限";
		Horse_ItemName5[1]="＊每隻馬匹只能服用一次";
		Horse_ItemName6[1]="";
		Horse_ItemName7[1]="";
		Horse_ItemName8[1]="";
		Horse_ItemName9[1]="";
		
		Horse_ItemName1[2]="馬匹專用電解質口服劑，含豐富礦物質，有效增強";
		Horse_ItemName2[2]="耐力及體質，為馬匹提供競賽所需能量，提升表現";
		Horse_ItemName3[2]="＊提升速度及力量以外能力上限";
		Horse_ItemName4[2]="＊每隻馬匹只能服用兩次";
		Horse_ItemName5[2]="";
		Horse_ItemName6[2]="";
		Horse_ItemName7[2]="";
		Horse_ItemName8[2]="";
		Horse_ItemName9[2]="";
		
		Horse_ItemName1[3]="氨基酸補充劑，有效增強肌肉力量及延緩疲勞，";
		Horse_ItemName2[3]="讓馬匹能輕易適應不同強度的運動訓練。";
		Horse_ItemName3[3]="＊增加馬匹合適路程";
		Horse_ItemName4[3]="＊每隻馬匹只能服用一次";
		Horse_ItemName5[3]="";
		Horse_ItemName6[3]="";
		Horse_ItemName7[3]="";
		Horse_ItemName8[3]="";
		Horse_ItemName9[3]="";		

		Horse_ItemName1[4]="為母馬準備配種生育，安排與公馬單獨交流，";
		Horse_ItemName2[4]="進行試情測試，確保母馬進入發情期。";
		Horse_ItemName3[4]="＊立即注滿配種值";
		Horse_ItemName4[4]="＊每隻馬匹只能使用一次";
		Horse_ItemName5[4]="";
		Horse_ItemName6[4]="";
		Horse_ItemName7[4]="";
		Horse_ItemName8[4]="";
		Horse_ItemName9[4]="";		

		Horse_ItemName1[5]="被稱為「仙草」之高級補品，有延緩衰老，";
		Horse_ItemName2[5]="調整新陳代謝及提高免疫能力等多種功效。";
		Horse_ItemName3[5]="＊延長馬匹壽命";
		Horse_ItemName4[5]="＊每隻馬匹只能服用一次";
		Horse_ItemName5[5]="";
		Horse_ItemName6[5]="";
		Horse_ItemName7[5]="";
		Horse_ItemName8[5]="";
		Horse_ItemName9[5]="";
		
		// Writes indices 1 through 25, so this table must accept index 25.
		Horse_Color[1]="";
		Horse_Color[2]="";
		Horse_Color[3]="";
		Horse_Color[4]="";
		Horse_Color[5]="";
		Horse_Color[6]="";
		Horse_Color[7]="";
		Horse_Color[8]="";
		Horse_Color[9]="";
		Horse_Color[10]="";
		Horse_Color[11]="";
		Horse_Color[12]="";
		Horse_Color[13]="";
		Horse_Color[14]="";
		Horse_Color[15]="";
		Horse_Color[16]="";
		Horse_Color[17]="";
		Horse_Color[18]="";
		Horse_Color[19]="";
		Horse_Color[20]="";
		Horse_Color[21]="";
		Horse_Color[22]="";
		Horse_Color[23]="";
		Horse_Color[24]="";
		Horse_Color[25]="";			
		// com_ItemList.js
		ItemList_Bag="背包";
		ItemList_Desc="物品";
		
		// com_JockeyGuide.js
		JockeyGuide_Title="策騎指示";
		
		// com_Mail.js
		Mail_Title="電郵";
		
		// Relative-time suffixes placed after a count. For example, 5 followed by Mail_Min reads
		// as "5 minutes ago".
		Mail_Sec="秒前";
		Mail_Min="分鐘前";
		Mail_Hrs="小時前";
		Mail_Day="日前";
		Mail_MailFrom="寄件者：";
		Mail_MailTo="收件者：";
		Mail_SystemSend="系統管理員";
		
		// com_Pub.js
		Pub_Day="天";		
		// Ground labels. Rain3Land has the same text as Weather_Str[3] further down.
		Pub_GreenLand="草地";
		Pub_DirtLand="泥地";
		Pub_Rain3Land="黏地";
		Pub_Rain4Land="爛地";
		// Prefix and suffix for a finishing place. 第 + 3 + 名 reads as "third place".
		Pub_RunNo="第";
		Pub_RunNo2="名";
		Pub_HorseQty="匹";		
		// Five reminder messages inviting the player back to the stable or the game.
		Pub_Notice1="馬匹每天都需要訓練，請回馬房看看";
		Pub_Notice2="現時賽程十分適合馬匹報名，快回馬房看看";
		Pub_Notice3="馬房內出現奇怪事情，快回來看看";
		Pub_Notice4="馬房內有很多事情需要您處理，快回來";
		Pub_Notice5="大量新功能推出，請進來";
		
		// com_RaceList.js
		RaceList_WT126="平磅賽";
		RaceList_NormalWT="讓磅賽";			
		RaceList_ActionPoint="行動點";
		RaceList_WinPrize="冠軍";
		RaceList_SecondPrize="亞軍";
		RaceList_CurPoint="今季分數";
		RaceList_CurRegister="季度時間表";
		RaceList_CurRecord="今季成績";
		RaceList_LastRecord="上季成績";
				
		// Prefix and suffix placed around a weight. 負 + 126 + 磅出賽 reads as "runs carrying 126 lb".
		RaceList_HorseWT1="負";
		RaceList_HorseWT2="磅出賽";
		RaceList_TrainerAdvice2="建議";
		RaceList_HorseWT="賽事負磅";
		
		RaceList_RaceCondition = "出賽條件";
		RaceList_Strange = "直路賽";
		RaceList_Oblique = "斜路";
		RaceList_LeftRightTurn = "轉向";
		
		// com_Race.js
		Race_RaceName="賽事名稱";
		Race_Class="級別";
		Race_Distance="路程";
		Race_Land="場地";
		Race_Racecourse="馬場";
		Race_WT="負磅";		
		Race_ShortPrize="獎金";
		Race_RegisterFee="報名費";
		Race_NowRace="即場賽事";
		Race_RaceReplay="賽事重播";
		Race_RaceCard="沙圈";
		Race_StartTime="倒數";
		Race_HorseNo="馬號";
		Race_DrawNo="檔位";
		Race_Fit="狀態";
		Race_JockeyName="騎師";
		Race_RunningMethod="跑法";
		Race_HorseWeight="體重lbs";
		Race_ResultList="近十次賽績";
		Race_FullWin="一統全勝";
		Race_Start="開始";
		Race_End="結束";
		Race_NextStart="下次比賽時間";
		Race_ChampComeSoon="快將開始";
		Race_Record="賽果";
		
		// Registration status texts indexed by code 1 to 17. Codes 4 and 5 share the same text.
		// Code 15 is the plain "register" label, and the others explain why registration is closed
		// or blocked.
		Race_RegisterMessage[1]="截止報名";
		Race_RegisterMessage[2]="已報名";
		Race_RegisterMessage[3]="馬房報名";
		Race_RegisterMessage[4]="評分不足";
		Race_RegisterMessage[5]="評分不足";
		Race_RegisterMessage[6]="只限雌馬";
		Race_RegisterMessage[7]="須贏GI";
		Race_RegisterMessage[8]="須贏一場";
		Race_RegisterMessage[9]="須贏兩場";
		Race_RegisterMessage[10]="年齡限制";
		Race_RegisterMessage[11]="已跑打比";
		Race_RegisterMessage[12]="路程不合";
		Race_RegisterMessage[13]="馬匹疲倦";
		Race_RegisterMessage[14]="重磅出賽";
		Race_RegisterMessage[15]="報名";
		Race_RegisterMessage[16]="狀態回落";
		Race_RegisterMessage[17]="十歲後必須退役";
		
		// Index 18 is the minimum-age message, so this table must accept index 18.
		Race_RegisterMessage[18]="三歲後才可出賽";
		
		Race_ResultNo="名次";
		Race_LBW="頭馬距離";
		Race_FinishTime="完成時間";
		Race_SeriesObtain="達成獎賞";
		Race_SeriesHorse="挑戰馬匹";
		
		// com_RankingAll.js		
		AllRanking_Title="各項大獎賽暫時排名";
		AllRanking_Desc="大獎賽";
		AllRanking_Rank="排名";		
		
		// com_Record.js		
		Record_UserRecordTitle="各項馬主比賽及紀錄";
		Record_HorseRecordTitle="各項競馬比賽及紀錄";
		Record_GroupRecordTitle="各項組織比賽及紀錄";
		Record_BetRecordTitle="投注比賽";
		
		// Labels for owner competitions and their history lists: full-win bonus, GI and GII
		// championships, seasonal and regional events, and best-owner rankings.
		Record_User_FullWin_Prize="額外賞金";
		Record_User_FullWin_SuccessRace="勝出賽事";
		Record_User_G1Champ="GI皇者大獎賽";
		Record_User_G1ChampHistory="歷屆GI皇者大獎賽勝出者";
		Record_User_G2Champ="新馬主GII大賽";
		// Restriction text for the GII event: it is limited to those with at most three GI
		// results.
		Record_User_G2Champ_Restrict="只限3場或以下GI騎師";
		Record_User_G2ChampHistory="歷屆新馬主GII大賽勝出者";
		Record_User_Champ="季度大獎賽";
		Record_User_ChampHistory="歷屆季度大獎賽勝出者";
		Record_UserWorld="地區大賽";
		Record_UserWorldHistory = "歷屆地區大賽賽勝出者";
		Record_User_TopTrainer="歷屆最佳馬主";
		Record_User_TopTrainerCur="今季候選最佳馬主";
		Record_User_TopTrainerPrev="上季最佳馬主排名";
		Record_User_NoofTopTrainer="馬主之最排名榜";
		Record_User_NoofTop="最佳馬主次數";
		Record_User_NoofG1="馬主排名榜";
		
		Record_User_FullWinRecord="完成一統全勝之馬主";
		Record_User_TopTrainerChamp="最佳馬主GI季度賽";
		
		// Horse competition labels, parallel to the owner set above: championships, horse-king
		// history, current and previous rankings, and series winners.
		Record_Horse_Champ="競馬大獎賽";
		Record_Horse_ChampHistory="歷屆競馬大獎賽勝出者";
		Record_Horse_TopofHorse="歷屆馬王";
		Record_Horse_TopofHorseCur="今季候選馬王";
		Record_Horse_TopofHorsePrev="上季馬王排名";
		Record_Horse_NoofTopHorse="馬王之最排名榜";
		Record_Horse_NoofTop="馬王數目";
		Record_Horse_SeriesRecord="勝出各項系列賽之馬匹";
		Record_Horse_TopofHorseChamp="馬王GI季度賽";
		
		// Organisation competition labels, mirroring the owner and horse sets with a group prefix.
		Record_Group_G1Champ="組織GI皇者大獎賽";
		Record_Group_G1ChampHistory="歷屆組織GI皇者大獎賽";
		Record_Group_Champ="組織季度大獎賽";
		Record_Group_ChampHistory="歷屆組織季度大獎賽";
		Record_Group_TopofGroup="歷屆最佳組織";	
		Record_Group_TopofGroupCur="今季候選最佳組織";
		Record_Group_TopofGroupPrev="上季最佳組織排名";
		Record_Group_NoofG1="組織GI排名榜";
		
		Record_Group_TopofGroupChamp="最佳組織GI季度賽";
						
		// Betting leaderboard labels, for single-season prize money and accumulated prize money.
		Record_UserBet="投注彩金排行榜";
		Record_UserBetHistory="歷屆投注彩金比賽勝出者";
		Record_UserAccBet="投注彩金累積排行榜";
		Record_UserAccBetHistory="歷屆投注彩金累積比賽勝出者";
		Record_CurBet="今季投注Jackpot大賽";
				
		Record_PressReload="按一下繼續顯示";
		Record_TotalPoint="總分";
		Record_CurPoint="今季分數";
		Record_FinishDate="達成日期";
		
		Record_BetDateTime="投注時間";
		Record_BetTop="淨利潤";
		Record_BetBet="總彩金";
		Record_AccWin="累積彩金";
		Record_NoofBet="中獎次數";
		
		//com_Result.js 詮釋資料
		Result_Title="獎賞";
		// Reward breakdown lines on the race result screen, covering bonuses added and fees
		// deducted, followed by the total.
		Result_WinCreditsCoin="賽事賞金";
		Result_SpecialCreditsCoin="系列全勝賞金";
		Result_FullWinCreditsCoin="一統全勝賞金";
		Result_GroupCreditsCoin="組織額外賞金";
		Result_ReduceJockeyCredits="扣除策騎費";
		Result_ReduceGroupCredits="扣除組織賞金";
		Result_NoWin="沒有獲得賞金";
		Result_TotalPrize="總數";
		Result_PayGift="以下獎品會在勝出所有賽事後派發";
		
		//weg_RanchBorder 詮釋資料
		RanchBornHorse="牧場配種馬匹";
		RanchSelectRecoverHorse="選擇回復馬";
		
		//weg_RanchBorn 詮釋資料
		RanchSelectMHorse="選擇配種雄馬";
		RanchSelectFHorse="選擇繁值雌馬";
		
		//com_SelectJockey 詮釋資料
		SelectJockey_Title="選擇騎師";
 		// Labels for the jockey hiring screen: prize-money cut, hire button, jockeyed count,
 		// nationality, fee, match rating and the card unit.
 		SelectJockey_Per2="抽獎金";
		SelectJockey_Hire="聘請";
		SelectJockey_JockeyTime="策騎馬匹";
		SelectJockey_NeverJockey="首次策騎";
		SelectJockey_Nation="國籍";
		SelectJockey_Pay="騎師費";
		SelectJockey_Match="配合度";
		SelectJockey_JCPCS="張";
		
		//com_Series_Win.js
		Series_Group[1]="三冠馬王系列";
		Series_Group[2]="三冠短途馬王系列";
		Series_Group[3]="日本大賽系列";
		Series_Group[4]="法國大賽系列";
		Series_Group[5]="澳洲短途大賽系列";
		Series_Group[6]="美國短途大賽系列";
		Series_Event1="勝出";
		
		// All six series share the same condition text: win the three listed races within one
		// season. Lookup by series index still finds text for each of the six.
		Series_Condition[1]="馬匹在一季內勝出以下三場賽事";
		Series_Condition[2]="馬匹在一季內勝出以下三場賽事";
		Series_Condition[3]="馬匹在一季內勝出以下三場賽事";
		Series_Condition[4]="馬匹在一季內勝出以下三場賽事";
		Series_Condition[5]="馬匹在一季內勝出以下三場賽事";
		Series_Condition[6]="馬匹在一季內勝出以下三場賽事";

		Series_Round[1]="第一關";
		Series_Round[2]="第二關";
		Series_Round[3]="第三關";
		Series_Round[4]="第四關";
		Series_Round[5]="第五關";
		Series_Round[6]="第六關";

		//com_Setting.js
		Setting_SysTime="系統時間";
		Setting_BackMusic="背景音樂";
		Setting_Sound="音效";
		Setting_Graphic="畫質";
		Setting_BG="背景";
		Setting_ServiceAgree="服務條款";
		
		Setting_ResetAccount="本機重設";
		
		//weg_ShopMenu.js
		Shop_Buy="立即購買";	
		Shop_StockQty="儲存數量";
		Shop_Stock="儲存";		
		// Pack size labels for indices 1 to 5. Each coin label multiplied by ten gives the credits
		// label at the same index: 3 and 30, 28 and 280, up to 380 and 3800.
		Shop_BuyCreditsDesc[1]="x 30";		
		Shop_BuyCreditsDesc[2]="x 280";		
		Shop_BuyCreditsDesc[3]="x 660";		
		Shop_BuyCreditsDesc[4]="x 1680";		
		Shop_BuyCreditsDesc[5]="x 3800";		
		Shop_BuyCoinDesc[1]="x 3";		
		Shop_BuyCoinDesc[2]="x 28";		
		Shop_BuyCoinDesc[3]="x 66";		
		Shop_BuyCoinDesc[4]="x 168";		
		Shop_BuyCoinDesc[5]="x 380";				
		Shop_DailyJetso="登入獎賞";
		Shop_5Star_Born1="五星繁殖馬";
		Shop_5Star_Born2="五星種馬";
		Shop_5Star_Run="五星競賽馬";
		Shop_6Star_Born1="六星繁殖馬";
		Shop_6Star_Born2="六星種馬";
		Shop_6Star_Run="六星競賽馬";
		
		// Each offer has a first and a second text field. Every second field is set to an empty
		// string.
		Shop_PaymentHorse5Born0_1="送5星馬";
		Shop_PaymentHorse5Born0_2="";
		
		Shop_PaymentHorse5Born1_1="送5星種馬";
		Shop_PaymentHorse5Born1_2="";

		Shop_PaymentHorse5Born2_1="送5星雌馬";
		Shop_PaymentHorse5Born2_2="";

		Shop_PaymentHorse6Born0_1="送6星馬";
		Shop_PaymentHorse6Born0_2="";
		
		Shop_PaymentHorse6Born1_1="送6星種馬";
		Shop_PaymentHorse6Born1_2="";

		Shop_PaymentHorse6Born2_1="送6星雌馬";
		Shop_PaymentHorse6Born2_2="";
							
		Shop_PackageSell="限時優惠包";
		Shop_RemindTime="優惠倒數時間";
		Shop_FinishPackageSell="優惠完畢";
		
		// Three limited-time package names, at indices 1 through 3.
		Shop_Package[1]="補給包";
		Shop_Package[2]="裝備包";
		Shop_Package[3]="騎練包";
		
		Shop_StartTime="開始時間";
		Shop_BuyAlready="今天優惠包已經購買，每天只可買一次";
		
		Shop_PaymentGift1="充值可獲得以下獎勵";
		Shop_PaymentGift2="馬匹：";
		Shop_PaymentGift4="其他獎勵：";
		Shop_PaymentGift5="優惠期至:";
		Shop_BuyItem="購買";
		Shop_BuyQty="購買數量";
		
		// First top-up offer text, followed by the repeat top-up offer split across four fields.
		Shop_FirstHorse1="首次充值任何項目，即送六星馬一匹";
		Shop_PayNow="立即充值";
		
		Shop_FirstItem1="再次充值任何项目";
		Shop_FirstItem2="立即送出";
		Shop_FirstItem3="所有養馬飼料x2";
		Shop_FirstItem4="所有裝備x20";
		
		
		Shop_SpecialGiftHorse="充值送馬";
		
		//txt_Login.js
		Login_InputInviteCode="請輸入招待碼";
		Login_SelectGirl="選擇秘書";
		Login_GirlName="名稱";
		Login_GirlNation="國籍";
		Login_GirlBirth="生日";
		Login_GirlConstellation="星座";
		Login_Girlblood="血型";

		// Each secretary entry packs several values into one string separated by '/'. The leading
		// values follow the order of the labels above: name, nationality, birthday, star sign and
		// blood type. These are followed by hobby, personality, a description and a trailing
		// slash. Index 1 fills only the first two values, so splitting it on '/' yields empty
		// segments.
		Login_GirlInfo[1]="劉詩雅/香港////////";	
		Login_GirlInfo[2]="莉絲琪/烏克蘭/12月11日/射手座/AB型/跑步/活潑﹑精力充沛/充滿活力的歐洲美女，喜歡運動，喜歡親近大自然，最喜歡在草原上悠閒地跑步。/";
		Login_GirlInfo[3]="路芭絲/智利/8月5日/獅子座/O型/旅行/自信﹑熱情/熱情自信的拉丁美女，喜歡動物也喜歡到處旅遊了解不同的文化，結交世界各地的朋友。/";
		Login_GirlInfo[4]="相馬綾音/日本/2月29日/雙魚座/A型/閱讀/善良﹑敏感/恬靜內向的東洋美女，多愁善感，喜歡閱讀，特別喜歡天馬行空充滿創意的故事。/";
		Login_GirlInfo[5]="金秀智/韓國/1月27日/水瓶座/B型/游泳/有創意﹑獨立/獨立知性的韓國美女，喜歡藝術也富有創意，同時也熱愛運動，動靜皆宜。/";
		Login_GirlInfo[6]="高嘉/美國/7月15日/巨蟹座/O型/烹飪/親切﹑勇敢/漂亮親切的美國美女，勇敢果斷，卻擁有最親切的笑容，熱愛烹飪美食。/";
		
		
		//com_Training_new.js
		TrainingNew_Eat[1]="蘿蔔";
		TrainingNew_Eat[2]="小麥";
		TrainingNew_Eat[3]="靈芝";
		TrainingNew_Eat[4]="蘋果醋";
		TrainingNew_Eat[5]="維他命";
		TrainingNew_Eat[6]="蜂蜜";
		TrainingNew_Eat[7]="行動力回復劑"; 
		
		// Training exercise names at indices 1 to 8.
		TrainingNew_Train[1]="草地試跑";
		TrainingNew_Train[2]="泥地試跑";
		TrainingNew_Train[3]="草地試閘";
		TrainingNew_Train[4]="斜路";
		TrainingNew_Train[5]="行馬機";
		TrainingNew_Train[6]="游泳";
		TrainingNew_Train[7]="泥地試閘";
		TrainingNew_Train[8]="放草";
	
		TrainingNew_HospitalConfirm="確定";
		TrainingNew_Single ="單跳";
		TrainingNew_Double="拍跳";
		TrainingNew_Normal="正常";		
		TrainingNew_Hard="加強";
		TrainingNew_Confirm = "確定";
		TrainingNew_Hints = "建議";
		
		// Usage limit warnings for once, twice and three times, matching the per-horse limits
		// stated in the item descriptions.
		TrainingNew_Use_Warn1 = "只可服用一次";
		TrainingNew_Use_Warn2 = "只可服用兩次";
		TrainingNew_Use_Warn3 = "只可服用三次";
		TrainingNew_Eat2_Warn = "只可服用一次";
		
		//Weather_Index.js
		Weather_Str[1]="好至快地";
		Weather_Str[2]="好地";
		Weather_Str[3]="黏地";
		Weather_Str[4]="大爛地";
		
		//weg_WinDistance.js
		WinDistance_Level="平頭";
		WinDistance_Nose="鼻位";
		WinDistance_ShortHead="短頭";
		WinDistance_Head="頭位";
		WinDistance_Neck="頸位";
		WinDistance_1Over4="1/4 馬位";
		WinDistance_1Over2="1/2 馬位";
		WinDistance_3Over4="3/4 馬位";
		WinDistance_1Body="1 馬位";
		// This label begins with a space so it can follow a whole-length count. "2" plus this text
		// gives "2 馬位", the same format as WinDistance_1Body.
		WinDistance_Body=" 馬位";
		WinDistance_Nil="無紀錄";
		WinDistance_Lost="多位";
		
		//weg_user.js
		User_SpecialPoint="幸運點數";
		User_ID="馬主編號";
		User_TransferID="轉給對方編號";
		User_Name="馬主名稱";
		User_InviteCode="招待碼";
		User_Password="密碼";
		User_Record="總成績";
		User_ChampRecord="今季成績";
		User_HorseReady="海外購入馬匹（等待運到牧場）";
		User_HorseList="馬匹列表";
		User_CurHorse="現時養馬";
		User_MaxHorse="最多養馬";
		User_GroupName="組織";
		User_Friend="朋友";
		User_WorldRank="世界排名";
		User_TopTrainer="最佳馬主";
		User_TopHorse="馬王";
		User_UserCurPoint = "今季分數";
		User_UserSeries="系列";	
		User_UserSeries_Long="馬房勝出系列賽事";
		User_JockeyCoupon="騎師邀請卡";
		User_Coin="鑽石";
		User_Credits="金幣";
		User_ActionPoint="行勳點";
		
		User_SetPassword="設定密碼";
		User_ChangePassword="更改密碼";
		User_InputOldPassword="輸入現時密碼";
		User_InputNewPassword="輸入新密碼";
		User_InputNewPassword2="密碼確認";	
		User_Recover="戶口還原";
		
		User_ChangeShirtTitle="更換綵衣";
		
		User_TopCup="最高殊榮";
		
		User_Girl="秘書";
		
		User_Year="年";
		User_NextMonth="下個月";
		
		// Month names at indices 1 through 12, so a 1-based month number indexes the table
		// directly. For example, 3 gives 三月.
		User_MonthStr[1]="一月";
		User_MonthStr[2]="二月";
		User_MonthStr[3]="三月";
		User_MonthStr[4]="四月";
		User_MonthStr[5]="五月";
		User_MonthStr[6]="六月";
		User_MonthStr[7]="七月";
		User_MonthStr[8]="八月";
		User_MonthStr[9]="九月";
		User_MonthStr[10]="十月";
		User_MonthStr[11]="十一月";
		User_MonthStr[12]="十二月";

		// The text gives spans of one to four months at indices 1 to 4.
		User_WeekStr[1]="一個月";
		User_WeekStr[2]="兩個月";
		User_WeekStr[3]="三個月";
		User_WeekStr[4]="四個月";
		
		User_InputPublicMsg="輸入公開訊息";		
		User_PublicMsg="公開訊息";
		
		// Notices for a doubled-score period, followed by the winner and score labels for that
		// record view.
		Record_X2="最後爭勝時段，所有成績x2計算"; 
		Record_HorseX2="以下馬匹參賽，成續x2計算";
		Record_LastWinner="勝出：";
		Record_Score="分數";
		
		// In each Horse_NewH* equipment table, index 0 holds the category heading and indices from
		// 1 up hold that category's variants. Horse_NewHA has variants 1 to 5.
		Horse_NewHA[0]="馬鞍";
		Horse_NewHA[1]="標準型";
		Horse_NewHA[2]="綜合型";
		Horse_NewHA[3]="駕馭型";
		Horse_NewHA[4]="競速型";
		Horse_NewHA[5]="耐力型";
		// This table gets only its heading at index 0, with no variants.
		Horse_NewHB[0]="韁繩";
		Horse_NewHC[0]="頭罩";
		Horse_NewHC[1]="標準頭罩";
		Horse_NewHC[2]="加強抗噪";
		Horse_NewHC[3]="透氣舒適";
		// Horseshoe variants run to index 12, the largest of the equipment tables here.
		Horse_NewHD[0]="蹄鐵";
		Horse_NewHD[1]="標準型";
		Horse_NewHD[2]="標準黏貼蹄鐵";
		Horse_NewHD[3]="垂片型黏貼蹄鐵";
		Horse_NewHD[4]="後蹄支撐型";
		Horse_NewHD[5]="平衡型蹄鐵";
		Horse_NewHD[6]="環型蹄鐵";
		Horse_NewHD[7]="環球競賽蹄鐵";
		Horse_NewHD[8]="心形蹄鐵 (護蹄內)";
		Horse_NewHD[9]="蛋形蹄鐵 (護蹄外)";
		Horse_NewHD[10]="懸靭帶蹄甲";	
		Horse_NewHD[11]="橫桿蹄鐵";	
		Horse_NewHD[12]="SIGAFOOS 黏貼蹄鐵";
		Horse_NewHE[0]="眼罩";
		Horse_NewHE[1]="半杯眼罩";
		Horse_NewHE[2]="高級半杯眼罩";
		Horse_NewHE[3]="全杯眼罩";
		Horse_NewHE[4]="高級全杯眼罩";
		Horse_NewHE[5]="開縫眼罩";
		Horse_NewHE[6]="高級開縫眼罩";
		Horse_NewHE[7]="防沙眼罩";
		Horse_NewHE[8]="高級防沙眼罩";
		Horse_NewHE[9]="半掩防沙眼罩";
		Horse_NewHE[10]="高級半掩防沙眼罩";
		Horse_NewHF[0]="羊毛面/額箍";
		Horse_NewHF[1]="羊毛面箍長度200毫米";
		Horse_NewHF[2]="羊毛面箍長度250毫米";
		Horse_NewHF[3]="羊毛額箍長度200毫米";
		Horse_NewHF[4]="羊毛額箍長度250毫米";
		Horse_NewHG[0]="耳塞";
		Horse_NewHG[1]="標準耳塞";
		Horse_NewHG[2]="棉花耳塞";
		Horse_NewHG[3]="高級耳塞";
		Horse_NewHG[4]="軟膠耳塞";
		Horse_NewHH[0]="鼻箍";
		Horse_NewHH[1]="羊毛鼻箍200毫米";
		Horse_NewHH[2]="羊毛鼻箍250毫米";
		Horse_NewHH[3]="交叉鼻箍";
		Horse_NewHH[4]="Hanoverian鼻箍";
		Horse_NewHH[5]="Kyneton鼻箍";
		Horse_NewHI[0]="其他";
		Horse_NewHI[1]="雄馬鍊";
		Horse_NewHI[2]="蒙頭布";
		Horse_NewHI[3]="喉托";
		Horse_NewHI[4]="防斜跑刺墊";
		Horse_NewHJ[0]="綁舌";
		Horse_NewHJ[1]="繫舌帶";
		Horse_NewHJ[2]="皮革繫舌帶";
		Horse_NewHJ[3]="塑膠繫舌夾";
		Horse_NewHJ[4]="W形金屬繫舌夾";
		Horse_NewHK[0]="口銜鐵";
		Horse_NewHK[1]="操練用";
		Horse_NewHK[2]="D形";
		Horse_NewHK[3]="橡膠D形";
		Horse_NewHK[4]="鬆動環形";
		Horse_NewHK[5]="德國空心";
		Horse_NewHK[6]="銅製蛋托形";
		Horse_NewHK[7]="環形壓舌";
		Horse_NewHK[8]="環形";
		Horse_NewHK[9]="雙杆形";
		Horse_NewHK[10]="防斜跑";
		Horse_NewHL[0]="腳帶";
		Horse_NewHL[1]="標準腳帶";
		Horse_NewHL[2]="自動黏貼式腳帶";
		Horse_NewHL[3]="黏貼式腳帶";

		// Title and item name for the action-point recovery dialog.
		RecoverAP_Title = "回復行動點";
		RecoverAP_Name = "回復劑";
		
		Breed_BornRate = "遺傳機率";

		Series_ConditionTitle = "達成條件";
		Series_ConditionSuccess = "獎勵";
		Series_Result = "本季成續";
		
		// Tab names for daily, achievement and limited-time tasks, plus the claim and claimed
		// states of a task reward.
		News_Events1 = "每日任務";
		News_Events2 = "成就挑戰";
		News_Events3 = "限定任務";
		News_EventsGiftGet = "領取";
		News_EventsGiftGot = "已領取";
	}
		#endregion // Chinese
}
