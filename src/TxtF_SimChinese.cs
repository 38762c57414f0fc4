/*
 * Fills the static text fields and string arrays of TxtF with Simplified Chinese labels for the
 * game's screens: betting, horse buying and breeding, chat, daily bonus, sharing, friends, groups,
 * gifts, horse stats and tack, mail, races, records, rewards, shop, login, training, weather and
 * the user profile. The one method only writes; it computes nothing and returns nothing, so code
 * that reads these fields sees the Chinese text only after it has run. Every array it indexes must
 * already be allocated and long enough, or the first bad write throws and every field after it
 * keeps its old value.
 */
using UnityEngine;

public partial class TxtF : MonoBehaviour {
    /// <summary>
    /// Static, so it can be called without any TxtF component in the scene. It writes top to bottom
    /// in a fixed order, and calling it twice just writes the same strings again. These are plain
    /// reference assignments, so a string someone copied out of a field earlier keeps its old text.
    /// </summary>
    public static void Init_SimChinese () {
        // Betting labels. Several pairs hold the same text but are separate fields: Bet_TRIO and
        // Bet_T, Bet_ChangeUnit and Bet_EachBet, Bet_Bet and Bet_Betting. Editing one of a pair
        // leaves the other unchanged.
        Bet_Win = "独赢";
		Bet_Place = "位置";
		Bet_Q = "连赢";
		Bet_PQ = "位置Q";
		Bet_TRIO = "三重彩";
		Bet_ConfirmBet1 = "确定投注";
		Bet_CancelBet1 = "取消投注";
		Bet_ChangeUnit = "每注";
		Bet_TotalBet ="总投注";
		Bet_MaxBet = "最高注码";
		Bet_Q1 = "马胆";
		Bet_Q2 = "连赢组合";
		Bet_PQ2 = "位置Q组合";
		Bet_T = "三重彩";
		Bet_QMix = "复式投注";
		Bet_Pay = "派彩";
		Bet_Type = "彩池";
		Bet_ResultNo = "胜出组合";
		Bet_UserGetPay = "获得彩金";
		Bet_TotalPay = "总彩金";
		//new for 131
		Bet_Bet = "投注";		//WinPlace
		//ok for 1374
		BetT1 = "第一名";	//Tri
		BetT2 = "第二名";	//Tri
		BetT3 = "第三名";	//Tri
		BetTotalTBet = "总注数";
		Bet_NoBodyWinT = "无人中奖";
		Bet_EachBet = "每注";
		Bet_Betting = "投注";

       // Labels for buying horses, the buy-horse event and its points table.
       BuyHorse_BuyHorse = "抽一匹马";
		BuyHorse_BuyTenHorse = "十连抽";
		BuyHorse_EventHeader = "购马优惠活动";
		BuyHorse_EventTitle2 = "活动开始时间";
		BuyHorse_EventTitle3 = "活动剩馀时间";
		BuyHorse_EndEvent = "优惠活动完结";
		// Both strings end in a colon, so they act as prefixes that sit in front of a start or end
		// value.
		BuyHorse_From = "由:";
		BuyHorse_To = "至:";
		BuyHorse_BuyHorseRecordTitle = "购马回赠钻石比赛";
		BuyHorse_Point = "累积分数";
		BuyHorse_RetrunCoin = "回赠钻石";
		BuyHorse_AddPointTitle = "计分方法";
		BuyHorse_AddPoint = "计分项目";
		BuyHorse_AddPointPoint = "分数";

       Breed_FM = "父母系";
		Breed_Series = "血缘关系";
		Breed_Ability = "能力因子";
		Breed_ConfirmBorn1 = "确定配种";

		Chat_Title = "聊天室";
		Chat_SelectTitle = "选择聊天室";
		// The first part is empty and the second starts with a space. Whatever text is put between
		// them stays separated from the seconds wording.
		Chat_AllowSpeak1 = string.Empty;
		Chat_AllowSpeak2 = " 秒後可以发言";

       DailyBonus_Header = "每日登入奖赏";
		// Only slots 1 to 7 are written, so the day number can be used as the index directly. Slot
		// 0 is left as it was, and the array needs a length of at least 8.
		DailyBonus_Day[1] = "第1天";
		DailyBonus_Day[2] = "第2天";
		DailyBonus_Day[3] = "第3天";
		DailyBonus_Day[4] = "第4天";
		DailyBonus_Day[5] = "第5天";
		DailyBonus_Day[6] = "第6天";
		DailyBonus_Day[7] = "第7天";

       // Facebook_RaceText3 is set to an empty string, not left unset, so reading it gives ""
       // rather than null.
       Facebook_ShareTitle = "Facebook 分享";
		Facebook_Message = "请输入分享信息";
		Facebook_Text1 = "冠军人马";
		Facebook_Text2 = "马主总成绩";
		Facebook_RaceText1 = "Facebook分享";
		Facebook_RaceText2 = "送你全副装备";
		Facebook_RaceText3 = string.Empty;

       // Friend_Title3 is empty while titles 1, 2, 4 and 5 carry text.
       Friend_Title1 = "朋友 - 今季成绩";
		Friend_Title2 = "朋友 - 总成绩";
		Friend_Title3 = string.Empty;
		Friend_Title4 = "朋友 - 各项荣誉";
		Friend_Title5 = "朋友邀请";
		Friend_Invite = "发出交友请求";
		Friend_ConfirmInvite = "接受";
		Friend_RejectInvite = "拒绝";
		Friend_Delete = "删除朋友";

       Group_Title1 = "组织 - GI皇者大奖赛";
		Group_Title2 = "组织 - 今季成绩";
		Group_Title3 = "组织 - 总成绩";
		Group_Title4 = string.Empty;
		Group_Title5 = "组织 - 各项荣誉";
		Group_Title6 = "组织 - 贡献";
		Group_Name = "组织名称";
		Group_Leader = "首领";
		Group_Member = "成员";
		Group_WorldRank = "世界排名";
		Group_CurPoint = "分数";
		Group_MemberGrade = "职位";
		// Only indices 0, 8 and 9 are written. Slots 1 to 7 keep whatever they held before, which
		// is null if nothing else set them. The array needs a length of at least 10.
		Group_Grade[0] = "会员";
		Group_Grade[8] = "副首领";
		Group_Grade[9] = "首领";
		Group_List = "招收新成员的组织";
		Group_InputName = "输入组织名称";
		Group_TopOfGroup = "最佳组织";
		Group_InviteRequest = "申请入会";
		Group_Credits = "组织金币";
		Group_Coin = "组织钻石";
		Group_PrivateNotice = "内部通知";
		Group_InputNotice = "输入组织内部通知";
		Group_RequestTrainer = "申请加入组织的马主";
		Group_InviteGRPID = "邀请马主加入组织";
		Group_Take = "收取";
		Group_Earn = "贡献";
		Group_Paid = "派送";
		Group_PaidTo = "派给";
		Group_Message = "留言版";
		Group_Delete = "踢出组织";
		Group_Payment = "购买组织钻石或金币";
		// The amounts 100 and 1000 are part of the text. If the real pack sizes change, these
		// strings must be edited by hand.
		Group_PaymentCoin = "购买 100 粒组织钻石";
		Group_PaymentCredits = "购买 1000 枚组织金币";

       Gift_Title = "礼物包";
		Gift_Events = "活动";
		Gift_Desc = "获得";
		Gift_Date = "送出日期";
		Gift_ExpiredDate = "请过期日前提取";
		Gift_Get = "领取";

       // Horse profile labels. Horse_Meter is a unit word meant to follow a distance number.
       Horse_Meter = "米";
		Horse_Sex = "性别";
		Horse_SexM = "雄";
		Horse_SexF = "雌";
		Horse_Distance = "路程";
		Horse_NewDistance = "新路程";
		Horse_RunningMethod = "跑法";
		Horse_GoodRM = "最佳跑法";
		
		//new for R1.30
		Horse_Green = "草";
		Horse_Dirt = "泥";
		Horse_Rain = "雨";

       Horse_Father = "父系";
		Horse_Mother = "母系";
		Horse_Weight = "体重";
		Horse_AllowTrain = "体力";
		Horse_AllowTrainUp = "上升";
		Horse_AllowTrainDown = "下降";
		Horse_Age = "马龄";
		Horse_Period = "成长";
		Horse_Point = "评分";
		// Horse_Condition here, Horse_Fit below and Race_Fit later all hold the same text.
		Horse_Condition = "状态";
		Horse_Speed = "速度";
		Horse_Power = "力量";
		Horse_Starting = "出闸";
		Horse_TurnRound = "转弯";
		Horse_Control = "脾气";
		Horse_Heart = "斗心";
		Horse_Oblique = "斜路";
		Horse_Fit = "状态";
		Horse_FitUp = "状态上升中";
		Horse_FitDown = "状态回落中";

       Horse_Clockwise = "顺时跑";
		Horse_CounterClock = "逆时跑";

       //new for R1.30
		Horse_BornFlag = "配种";
		// The three period types and the three growth stages are numbered 1 to 3 in separate
		// fields, not in an array.
		Horse_PeriodType1 = "早熟型";
		Horse_PeriodType2 = "标准型";
		Horse_PeriodType3 = "迟熟型";
		Horse_Period1 = "成长期";
		Horse_Period2 = "全熟期";
		Horse_Period3 = "老退期";
		Horse_Retire = "退役";

		Horse_Name = "马匹";
		Horse_Grade = "星级";
		Horse_ShortDistance = "路程";
		Horse_Info = "马匹资料";
		Horse_RecordStr = "赛绩";
		Horse_RecordCup = "奖杯";
		Horse_Last10Race = "近十次赛绩";
		Horse_NoofRace = "出赛次数";
		Horse_WinAmount = "总赏金";
		Horse_InputName = "输入马匹名称";
		Horse_WinRace = "胜出季度赛事";
		Horse_TopofHorse = "荣登马王";
		Horse_BreedType = "马种";
		// The three breed-type labels use suffixes 0 to 2 rather than array slots.
		Horse_Born_0 = "回复马";
		Horse_Born_1 = "繁殖马";
		Horse_Born_2 = "种马";
		Horse_Run = "竞赛马";
		//R1.30
		Horse_BornFigure = "配种值";
		Horse_Recover = "配种次数";
		Horse_CoinToRecover = "使用钻石回复100%配种值";
		Horse_AllowTransfer = "转仓";

       // Horse_AgeYear and Horse_AgeMonth are unit words meant to follow a year count and a month
       // count.
       Horse_Star = "级数";
		Horse_AgeYear = "岁";
		Horse_AgeMonth = "月";
		//new for R1.2
		Horse_Tired = "疲劳度";

       Horse_OverHeight = "超重";
		Horse_LessHeight = "过轻";
		Horse_NormalHeight = "标准";
		Horse_ButtonTraining = "训练";
		Horse_ButtonEat = "饲料";
		// Championship names use slots 1 to 8, so the array needs a length of at least 9.
		HorseChamp_Desc[1] = "竞马皇者大赛";
		HorseChamp_Desc[2] = "短途皇者大赛";
		HorseChamp_Desc[3] = "中距离皇者大赛";
		HorseChamp_Desc[4] = "长途皇者大赛";
		HorseChamp_Desc[5] = "五星皇者大赛";
		HorseChamp_Desc[6] = "马后大赛";
		HorseChamp_Desc[7] = "配种马皇者大赛";
		HorseChamp_Desc[8] = "六星皇者大赛";
		//new for R1.3
		Horse_ItemRule = "马匹全熟期後才可以注射药物";
		// Item names are set for slots 1 to 4 only. The description arrays below also fill slot 5,
		// so this method writes no Horse_Item[5].
		Horse_Item[1] = "高钙片";
		Horse_Item[2] = "电解质";
		Horse_Item[3] = "氨基酸";
		Horse_Item[4] = "试情";
		// Each item's description is spread across nine arrays, one per line, all indexed by the
		// item number. Lines with no text are set to string.Empty. After this runs, slots 1 to 5
		// of all nine arrays hold non-null strings. Item 1 uses five lines, and items 2 to 5 use
		// four each.
		Horse_ItemName1[1] = "含有丰富钙质的内服药物，让马匹更有效率摄取";
		Horse_ItemName2[1] = "钙质，促进骨骼健康发育，强健骨骼及关节活动，";
		Horse_ItemName3[1] = "并帮助维持血压平衡。";
		Horse_ItemName4[1] = "＊提升速度或力量能力上限";
		Horse_ItemName5[1] = "＊每只马匹只能服用一次";
		Horse_ItemName6[1] = string.Empty;
		Horse_ItemName7[1] = string.Empty;
		Horse_ItemName8[1] = string.Empty;
		Horse_ItemName9[1] = string.Empty;
		Horse_ItemName1[2] = "马匹专用电解质口服剂，含丰富矿物质，有效增强";
		Horse_ItemName2[2] = "耐力及体质，为马匹提供竞赛所需能量，提升表现";
		Horse_ItemName3[2] = "＊提升速度及力量以外能力上限";
		Horse_ItemName4[2] = "＊每只马匹只能服用两次";
		Horse_ItemName5[2] = string.Empty;
		Horse_ItemName6[2] = string.Empty;
		Horse_ItemName7[2] = string.Empty;
		Horse_ItemName8[2] = string.Empty;
		Horse_ItemName9[2] = string.Empty;
		Horse_ItemName1[3] = "氨基酸补充剂，有效增强肌肉力量及延缓疲劳，";
		Horse_ItemName2[3] = "让马匹能轻易适应不同强度的运动训练。";
		Horse_ItemName3[3] = "＊增加马匹合适路程";
		Horse_ItemName4[3] = "＊每只马匹只能服用一次";
		Horse_ItemName5[3] = string.Empty;
		Horse_ItemName6[3] = string.Empty;
		Horse_ItemName7[3] = string.Empty;
		Horse_ItemName8[3] = string.Empty;
		Horse_ItemName9[3] = string.Empty;
		Horse_ItemName1[4] = "为母马准备配种生育，安排与公马单独交流，";
		Horse_ItemName2[4] = "进行试情测试，确保母马进入发情期。";
		Horse_ItemName3[4] = "＊立即注满配种值";
		Horse_ItemName4[4] = "＊每只马匹只能使用一次";
		Horse_ItemName5[4] = string.Empty;
		Horse_ItemName6[4] = string.Empty;
		Horse_ItemName7[4] = string.Empty;
		Horse_ItemName8[4] = string.Empty;
		Horse_ItemName9[4] = string.Empty;
		//new for R2.2
		Horse_ItemName1[5] = "被称为「仙草」之高级补品，有延缓衰老，";
		Horse_ItemName2[5] = "调整新陈代谢及提高免疫能力等多种功效。";
		Horse_ItemName3[5] = "＊延长马匹寿命";
		Horse_ItemName4[5] = "＊每只马匹只能服用一次";
		Horse_ItemName5[5] = string.Empty;
		Horse_ItemName6[5] = string.Empty;
		Horse_ItemName7[5] = string.Empty;
		Horse_ItemName8[5] = string.Empty;
		Horse_ItemName9[5] = string.Empty;

    	// All 25 colour slots, 1 through 25, are set to empty strings. The array needs a length of
    	// at least 26, and reading any of these slots gives "" rather than null.
    	Horse_Color[ 1] = string.Empty;
		Horse_Color[ 2] = string.Empty;
		Horse_Color[ 3] = string.Empty;
		Horse_Color[ 4] = string.Empty;
		Horse_Color[ 5] = string.Empty;
		Horse_Color[ 6] = string.Empty;
		Horse_Color[ 7] = string.Empty;
		Horse_Color[ 8] = string.Empty;
		Horse_Color[ 9] = string.Empty;
		Horse_Color[10] = string.Empty;
		Horse_Color[11] = string.Empty;
		Horse_Color[12] = string.Empty;
		Horse_Color[13] = string.Empty;
		Horse_Color[14] = string.Empty;
		Horse_Color[15] = string.Empty;
		Horse_Color[16] = string.Empty;
		Horse_Color[17] = string.Empty;
		Horse_Color[18] = string.Empty;
		Horse_Color[19] = string.Empty;
		Horse_Color[20] = string.Empty;
		Horse_Color[21] = string.Empty;
		Horse_Color[22] = string.Empty;
		Horse_Color[23] = string.Empty;
		Horse_Color[24] = string.Empty;
		Horse_Color[25] = string.Empty;

		ItemList_Bag = "背包";
		ItemList_Desc = "物品";

       JockeyGuide_Title = "策骑指示";

       // Mail labels. The four time suffixes are meant to follow a number, such as a count of
       // minutes in front of Mail_Min.
       Mail_Title = "电邮";
		Mail_Sec = "秒前";
		Mail_Min = "分锺前";
		Mail_Hrs = "小时前";
		Mail_Day = "日前";
		Mail_MailFrom = "寄件者：";
		Mail_MailTo = "收件者：";
		Mail_SystemSend = "系统管理员";

       // Pub_Rain3Land and Pub_Rain4Land hold the same wording as Weather_Str[3] and
       // Weather_Str[4] only in part. The two sets are kept separately.
       Pub_Day = "天";
		Pub_GreenLand = "草地";
		Pub_DirtLand = "泥地";
		Pub_Rain3Land = "黏地";
		Pub_Rain4Land = "烂地";
		// In Chinese these two strings wrap an ordinal number: prefix, then the number, then
		// suffix. With 3 in the middle, they read as third place.
		Pub_RunNo = "第";
		Pub_RunNo2 = "名";
		Pub_HorseQty = "匹";
		Pub_Notice1 = "马匹每天都需要训练，请回马房看看";
		Pub_Notice2 = "现时赛程十分适合马匹报名，快回马房看看";
		Pub_Notice3 = "马房内出现奇怪事情，快回来看看";
		Pub_Notice4 = "马房内有很多事情需要您处理，快回来";
		//new for R2.2
		Pub_Notice5 = "大量新功能推出，请进来";

		RaceList_WT126 = "平磅赛";
		RaceList_NormalWT = "让磅赛";
		RaceList_ActionPoint = "行动点";
		RaceList_WinPrize = "冠军";
		RaceList_SecondPrize = "亚军";
		RaceList_CurPoint = "今季分数";
		RaceList_CurRegister = "季度时间表";
		RaceList_CurRecord = "今季成绩";
		RaceList_LastRecord = "上季成绩";
		// The prefix and suffix of one phrase, placed around a weight number in pounds.
		RaceList_HorseWT1 = "负";
		RaceList_HorseWT2 = "磅出赛";
		RaceList_TrainerAdvice2 = "建议";
		RaceList_HorseWT = "赛事负磅";
		RaceList_RaceCondition = "出赛条件";
		RaceList_Strange = "直路赛";
		RaceList_Oblique = "斜路";
		RaceList_LeftRightTurn = "转向";

       Race_RaceName = "赛事名称";
		Race_Class = "级别";
		Race_Distance = "路程";
		Race_Land = "场地";
		Race_Racecourse = "马场";
		Race_WT = "负磅";
		Race_ShortPrize = "奖金";
		Race_RegisterFee = "报名费";
		Race_NowRace = "即场赛事";
		Race_RaceReplay = "赛事重播";
		Race_RaceCard = "沙圈";
		Race_StartTime = "倒数";
		Race_HorseNo = "马号";
		Race_DrawNo = "档位";
		Race_Fit = "状态";
		Race_JockeyName = "骑师";
		Race_RunningMethod = "跑法";
		Race_HorseWeight = "体重lbs";
		Race_ResultList = "近十次赛绩";
		Race_FullWin = "一统全胜";
		Race_Start = "开始";
		Race_End = "结束";
		Race_NextStart = "下次比赛时间";
		Race_ChampComeSoon = "快将开始";
		Race_Record = "赛果";
		// Registration messages fill slots 1 to 18, so the array needs a length of at least 19.
		// Slots 4 and 5 hold the same text.
		Race_RegisterMessage[1] = "截止报名";
		Race_RegisterMessage[2] = "已报名";
		Race_RegisterMessage[3] = "马房报名";
		Race_RegisterMessage[4] = "评分不足";
		Race_RegisterMessage[5] = "评分不足";
		Race_RegisterMessage[6] = "只限雌马";
		Race_RegisterMessage[7] = "须赢GI";
		Race_RegisterMessage[8] = "须赢一场";
		Race_RegisterMessage[9] = "须赢两场";
		Race_RegisterMessage[10] = "年龄限制";
		Race_RegisterMessage[11] = "已跑打比";
		Race_RegisterMessage[12] = "路程不合";
		Race_RegisterMessage[13] = "马匹疲倦";
		Race_RegisterMessage[14] = "重磅出赛";
		Race_RegisterMessage[15] = "报名";
		//new for 1.3
		Race_RegisterMessage[16] = "状态回落";
		//New for R2.0
		Race_RegisterMessage[17] = "十岁後必须退役";

		//New for R2.2
		Race_RegisterMessage[18] = "三岁後才可出赛";
		Race_ResultNo = "名次";
		Race_LBW = "头马距离";
		Race_FinishTime = "完成时间";
		Race_SeriesObtain = "达成奖赏";
		Race_SeriesHorse = "挑战马匹";

       // Labels for the ranking screen and the records screens that follow.
       AllRanking_Title = "各项大奖赛暂时排名";
		AllRanking_Desc = "大奖赛";
		AllRanking_Rank = "排名";

       Record_UserRecordTitle = "各项马主比赛及纪录";
		Record_HorseRecordTitle = "各项竞马比赛及纪录";
		Record_GroupRecordTitle = "各项组织比赛及纪录";
		Record_BetRecordTitle = "投注比赛";
		Record_User_FullWin_Prize = "额外赏金";
		Record_User_FullWin_SuccessRace = "胜出赛事";
		Record_User_G1Champ = "GI皇者大奖赛";
		Record_User_G1ChampHistory = "历届GI皇者大奖赛胜出者";
		Record_User_G2Champ = "新马主GII大赛";
		Record_User_G2Champ_Restrict = "只限3场或以下GI骑师";
		Record_User_G2ChampHistory = "历届新马主GII大赛胜出者";
		Record_User_Champ = "季度大奖赛";
		Record_User_ChampHistory = "历届季度大奖赛胜出者";
		Record_UserWorld = "地区大赛";
		Record_UserWorldHistory = "历届地区大赛赛胜出者";
		Record_User_TopTrainer = "历届最佳马主";
		Record_User_TopTrainerCur = "今季候选最佳马主";
		Record_User_TopTrainerPrev = "上季最佳马主排名";
		Record_User_NoofTopTrainer = "马主之最排名榜";
		Record_User_NoofTop = "最佳马主次数";
		Record_User_NoofG1 = "马主排名榜";
		Record_User_FullWinRecord = "完成一统全胜之马主";
		Record_User_TopTrainerChamp = "最佳马主GI季度赛";
		Record_Horse_Champ = "竞马大奖赛";
		Record_Horse_ChampHistory = "历届竞马大奖赛胜出者";
		Record_Horse_TopofHorse = "历届马王";
		Record_Horse_TopofHorseCur = "今季候选马王";
		Record_Horse_TopofHorsePrev = "上季马王排名";
		Record_Horse_NoofTopHorse = "马王之最排名榜";
		Record_Horse_NoofTop = "马王数目";
		Record_Horse_SeriesRecord = "胜出各项系列赛之马匹";
		Record_Horse_TopofHorseChamp = "马王GI季度赛";
		Record_Group_G1Champ = "组织GI皇者大奖赛";
		Record_Group_G1ChampHistory = "历届组织GI皇者大奖赛";
		Record_Group_Champ = "组织季度大奖赛";
		Record_Group_ChampHistory = "历届组织季度大奖赛";
		Record_Group_TopofGroup = "历届最佳组织";
		Record_Group_TopofGroupCur = "今季候选最佳组织";
		Record_Group_TopofGroupPrev = "上季最佳组织排名";
		Record_Group_NoofG1 = "组织GI排名榜";
		Record_Group_TopofGroupChamp = "最佳组织GI季度赛";
		Record_UserBet = "投注彩金排行榜";
		Record_UserBetHistory = "历届投注彩金比赛胜出者";
		Record_UserAccBet = "投注彩金累积排行榜";
		Record_UserAccBetHistory = "历届投注彩金累积比赛胜出者";
		Record_CurBet = "今季投注Jackpot大赛";
		Record_PressReload = "按一下继续显示";
		Record_TotalPoint = "总分";
		Record_CurPoint = "今季分数";
		Record_FinishDate = "达成日期";
		Record_BetDateTime = "投注时间";
		Record_BetTop = "净利润";
		Record_BetBet = "总彩金";
		Record_AccWin = "累积彩金";
		Record_NoofBet = "中奖次数";

       // Reward breakdown labels. Two of them name deductions from the prize total.
       Result_Title = "奖赏";
		Result_WinCreditsCoin = "赛事赏金";
		Result_SpecialCreditsCoin = "系列全胜赏金";
		Result_FullWinCreditsCoin = "一统全胜赏金";
		Result_GroupCreditsCoin = "组织额外赏金";
		Result_ReduceJockeyCredits = "扣除策骑费";
		Result_ReduceGroupCredits = "扣除组织赏金";
		Result_NoWin = "没有获得赏金";
		Result_TotalPrize = "总数";
		Result_PayGift = "以下奖品会在胜出所有赛事後派发";

       // Labels for choosing horses for breeding on the ranch.
       RanchBornHorse = "牧场配种马匹";
		RanchSelectRecoverHorse = "选择回复马";
		RanchSelectMHorse = "选择配种雄马";
		RanchSelectFHorse = "选择繁值雌马";

		// Jockey hiring labels. SelectJockey_JCPCS is a counting word meant to follow a number of
		// cards.
		SelectJockey_Title = "选择骑师";
		SelectJockey_Per2 = "抽奖金";
		SelectJockey_Hire = "聘请";
		SelectJockey_JockeyTime = "策骑马匹";
		SelectJockey_NeverJockey = "首次策骑";
		SelectJockey_Nation = "国籍";
		SelectJockey_Pay = "骑师费";
		SelectJockey_Match = "配合度";
		SelectJockey_JCPCS = "张";

       // Series names and their conditions both use slots 1 to 6. All six conditions hold the same
       // sentence, but each slot is assigned separately.
       Series_Group[1] = "三冠马王系列";
		Series_Group[2] = "三冠短途马王系列";
		Series_Group[3] = "日本大赛系列";
		Series_Group[4] = "法国大赛系列";
		Series_Group[5] = "澳洲短途大赛系列";
		Series_Group[6] = "美国短途大赛系列";
		Series_Event1 = "胜出";
		Series_Condition[1] = "马匹在一季内胜出以下三场赛事";
		Series_Condition[2] = "马匹在一季内胜出以下三场赛事";
		Series_Condition[3] = "马匹在一季内胜出以下三场赛事";
		Series_Condition[4] = "马匹在一季内胜出以下三场赛事";
		Series_Condition[5] = "马匹在一季内胜出以下三场赛事";
		Series_Condition[6] = "马匹在一季内胜出以下三场赛事";
		Series_Round[1] = "第一关";
		Series_Round[2] = "第二关";
		Series_Round[3] = "第三关";
		Series_Round[4] = "第四关";
		Series_Round[5] = "第五关";
		Series_Round[6] = "第六关";

       // Settings screen labels.
       Setting_SysTime = "系统时间";
		Setting_BackMusic = "背景音乐";
		Setting_Sound = "音效";
		Setting_Graphic = "画质";
		Setting_BG = "背景";
		Setting_ServiceAgree = "服务条款";
		Setting_ResetAccount = "本机重设";

       Shop_Buy = "立即购买";
		Shop_StockQty = "储存数量";
		Shop_Stock = "储存";
		// Each tier shows a quantity. Coin tier n is always one tenth of credit tier n: 30 against
		// 3, and 3800 against 380.
		Shop_BuyCreditsDesc[1] = "x 30";
		Shop_BuyCreditsDesc[2] = "x 280";
		Shop_BuyCreditsDesc[3] = "x 660";
		Shop_BuyCreditsDesc[4] = "x 1680";
		Shop_BuyCreditsDesc[5] = "x 3800";
		Shop_BuyCoinDesc[1] = "x 3";
		Shop_BuyCoinDesc[2] = "x 28";
		Shop_BuyCoinDesc[3] = "x 66";
		Shop_BuyCoinDesc[4] = "x 168";
		Shop_BuyCoinDesc[5] = "x 380";
		Shop_DailyJetso = "登入奖赏";
		Shop_5Star_Born1 = "五星繁殖马";
		Shop_5Star_Born2 = "五星种马";
		Shop_5Star_Run = "五星竞赛马";
		Shop_6Star_Born1 = "六星繁殖马";
		Shop_6Star_Born2 = "六星种马";
		Shop_6Star_Run = "六星竞赛马";
		// Each gift horse has a pair of strings, _1 and _2. Every _2 string is empty.
		Shop_PaymentHorse5Born0_1 = "送5星马";
		Shop_PaymentHorse5Born0_2 = string.Empty;
		Shop_PaymentHorse5Born1_1 = "送5星种马";
		Shop_PaymentHorse5Born1_2 = string.Empty;
		Shop_PaymentHorse5Born2_1 = "送5星雌马";
		Shop_PaymentHorse5Born2_2 = string.Empty;
		Shop_PaymentHorse6Born0_1 = "送6星马";
		Shop_PaymentHorse6Born0_2 = string.Empty;
		Shop_PaymentHorse6Born1_1 = "送6星种马";
		Shop_PaymentHorse6Born1_2 = string.Empty;
		Shop_PaymentHorse6Born2_1 = "送6星雌马";
		Shop_PaymentHorse6Born2_2 = string.Empty;

       //D&D new package message
		Shop_PackageSell = "限时优惠包";
		Shop_RemindTime = "优惠倒数时间";
		Shop_FinishPackageSell = "优惠完毕";
		// The three package names fill slots 1 to 3 only.
		Shop_Package[1] = "补给包";
		Shop_Package[2] = "装备包";
		Shop_Package[3] = "骑练包";
		Shop_StartTime = "开始时间";
		//R1.3
		Shop_BuyAlready = "今天优惠包已经购买，每天只可买一次";
		Shop_PaymentGift1 = "充值可获得以下奖励";
		Shop_PaymentGift2 = "马匹：";
		Shop_PaymentGift4 = "其他奖励：";
		Shop_PaymentGift5 = "优惠期至:";
		Shop_BuyItem = "购买";
		Shop_BuyQty = "购买数量";
		Shop_FirstHorse1 = "首次充值任何项目，即送六星马一匹";
		Shop_PayNow = "立即充值";
		Shop_FirstItem1 = "再次充值任何项目";
		Shop_FirstItem2 = "立即送出";
		Shop_FirstItem3 = "所有养马饲料x2";
		Shop_FirstItem4 = "所有装备x20";
		//R2.2
		Shop_SpecialGiftHorse = "充值送马";

       //Login and Setup
		Login_InputInviteCode = "请输入招待码";
		Login_SelectGirl = "选择秘书";
		Login_GirlName = "名称";
		Login_GirlNation = "国籍";
		Login_GirlBirth = "生日";
		Login_GirlConstellation = "星座";
		Login_Girlblood = "血型";
		// Each record is a slash-delimited list. Entries 2 to 6 have eight slashes, so
		// String.Split('/') gives 9 parts, the last one empty. Entry 1 fills only its first two
		// fields and has nine slashes, which gives 10 parts.
		Login_GirlInfo[1] = "刘诗雅/香港////////";
		Login_GirlInfo[2] = "莉丝琪/乌克兰/12月11日/射手座/AB型/跑步/活泼、精力充沛/充满活力的欧洲美女，喜欢运动，喜欢亲近大自然，最喜欢在草原上悠闲地跑步。/";
		Login_GirlInfo[3] = "路芭丝/智利/8月5日/狮子座/O型/旅行/自信、热情/热情自信的拉丁美女，喜欢动物也喜欢到处旅游了解不同的文化，结交世界各地的朋友。/";
		Login_GirlInfo[4] = "相马绫音/日本/2月29日/双鱼座/A型/阅读/善良、敏感/恬静内向的东洋美女，多愁善感，喜欢阅读，特别喜欢天马行空充满创意的故事。/";
		Login_GirlInfo[5] = "金秀智/韩国/1月27日/水瓶座/B型/游泳/有创意、独立/独立知性的韩国美女，喜欢艺术也富有创意，同时也热爱运动，动静皆宜。/";
		Login_GirlInfo[6] = "高嘉/美国/7月15日/巨蟹座/O型/烹饪/亲切、勇敢/漂亮亲切的美国美女，勇敢果断，却拥有最亲切的笑容，热爱烹饪美食。/";
		// Feed items use slots 1 to 7, and training types use slots 1 to 8.
		TrainingNew_Eat[1] = "萝卜";
		TrainingNew_Eat[2] = "小麦";
		TrainingNew_Eat[3] = "灵芝";
		TrainingNew_Eat[4] = "苹果醋";
		TrainingNew_Eat[5] = "维他命";
		TrainingNew_Eat[6] = "蜂蜜";
		TrainingNew_Eat[7] = "行动力回复剂";
		TrainingNew_Train[1] = "草地试跑";
		TrainingNew_Train[2] = "泥地试跑";
		TrainingNew_Train[3] = "草地试闸";
		TrainingNew_Train[4] = "斜路";
		TrainingNew_Train[5] = "行马机";
		TrainingNew_Train[6] = "游泳";
		TrainingNew_Train[7] = "泥地试闸";
		TrainingNew_Train[8] = "放草";
		// TrainingNew_HospitalConfirm and TrainingNew_Confirm hold the same text.
		TrainingNew_HospitalConfirm = "确定";
		TrainingNew_Single = "单跳";
		TrainingNew_Double = "拍跳";
		TrainingNew_Normal = "正常";
		TrainingNew_Hard = "加强";
		TrainingNew_Confirm = "确定";
		TrainingNew_Hints = "建议";
		//R1.3
		TrainingNew_Use_Warn1 = "只可服用一次";
		TrainingNew_Use_Warn2 = "只可服用两次";
		TrainingNew_Use_Warn3 = "只可服用三次";
		TrainingNew_Eat2_Warn = "只可服用一次";
			
		// Track condition names use slots 1 to 4.
		Weather_Str[1] = "好至快地";
		Weather_Str[2] = "好地";
		Weather_Str[3] = "黏地";
		Weather_Str[4] = "大烂地";
		// Winning margins run from a dead heat through nose, short head, head and neck, then
		// fractions of a length, and finally one length.
		WinDistance_Level = "平头";
		WinDistance_Nose = "鼻位";
		WinDistance_ShortHead = "短头";
		WinDistance_Head = "头位";
		WinDistance_Neck = "颈位";
		WinDistance_1Over4 = "1/4 马位";
		WinDistance_1Over2 = "1/2 马位";
		WinDistance_3Over4 = "3/4 马位";
		//new for 1.3
		WinDistance_1Body = "1 马位";
		// The leading space lets a number written in front of it read as a count of lengths.
		WinDistance_Body = " 马位";
		WinDistance_Nil = "无纪录";
		WinDistance_Lost = "多位";
		// User profile and account labels.
		User_SpecialPoint = "幸运点数";
		User_ID = "马主编号";
		User_TransferID = "转给对方编号";
		User_Name = "马主名称";
		User_InviteCode = "招待码";
		User_Password = "密码";
		
		//new for R2.3
		User_Record = "总成绩";
		User_ChampRecord = "今季成绩";
		User_HorseReady = "海外购入马匹（等待运到牧场）";
		User_HorseList = "马匹列表";
		User_CurHorse = "现时养马";
		//new for R1.30
		User_MaxHorse = "最多养马";
		//new for R2.2
		User_GroupName = "组织";
		User_Friend = "朋友";
		User_WorldRank = "世界排名";
		User_TopTrainer = "最佳马主";
		User_TopHorse = "马王";
		User_UserCurPoint = "今季分数";
		User_UserSeries = "系列";
		User_UserSeries_Long = "马房胜出系列赛事";
		//new for R1.30
		User_JockeyCoupon = "骑师邀请卡";
		//new for R1.33
		User_Coin = "钻石";
		User_Credits = "金币";
		//new for R1.3
		User_ActionPoint = "行勋点";
		//new for R1.33
		User_SetPassword = "设定密码";
		
		//new for R1.3
		User_ChangePassword = "更改密码";
		User_InputOldPassword = "输入现时密码";
		User_InputNewPassword = "输入新密码";
		User_InputNewPassword2 = "密码确认";
		User_Recover = "户口还原";
		User_ChangeShirtTitle = "更换彩衣";
		User_TopCup = "最高殊荣";
		User_Girl = "秘书";
		User_Year = "年";
		User_NextMonth = "下个月";
		// Month names use slots 1 to 12, so a month number from 1 to 12 indexes the array
		// directly. Slot 0 is not written.
		User_MonthStr[1] = "一月";
		User_MonthStr[2] = "二月";
		User_MonthStr[3] = "三月";
		User_MonthStr[4] = "四月";
		User_MonthStr[5] = "五月";
		User_MonthStr[6] = "六月";
		User_MonthStr[7] = "七月";
		User_MonthStr[8] = "八月";
		User_MonthStr[9] = "九月";
		User_MonthStr[10] = "十月";
		User_MonthStr[11] = "十一月";
		User_MonthStr[12] = "十二月";
		// Despite the field name, these four slots hold counts of months, from one to four.
		User_WeekStr[1] = "一个月";
		User_WeekStr[2] = "两个月";
		User_WeekStr[3] = "三个月";
		User_WeekStr[4] = "四个月";
		User_InputPublicMsg = "输入公开讯息";
		User_PublicMsg = "公开讯息";
		
		//new for R2.4 for message event
		Record_X2 = "最後争胜时段，所有成绩x2计算";
		Record_HorseX2 = "以下马匹参赛，成续x2计算";
		Record_LastWinner = "胜出：";
		Record_Score = "分数";

        // Each tack array uses slot 0 for its category heading and slots 1 and up for variants.
        // Horse_NewHB fills only slot 0. Horse_NewHA[1] and Horse_NewHD[1] share the same text.
        Horse_NewHA[0] = "马鞍";
		Horse_NewHA[1] = "标准型";
		Horse_NewHA[2] = "综合型";
		Horse_NewHA[3] = "驾驭型";
		Horse_NewHA[4] = "竞速型";
		Horse_NewHA[5] = "耐力型";
		Horse_NewHB[0] = "缰绳";
		Horse_NewHC[0] = "头罩";
		Horse_NewHC[1] = "标准头罩";
		Horse_NewHC[2] = "加强抗噪";
		Horse_NewHC[3] = "透气舒适";
		Horse_NewHD[0] = "蹄铁";
		Horse_NewHD[1] = "标准型";
		Horse_NewHD[2] = "标准黏贴蹄铁";
		Horse_NewHD[3] = "垂片型黏贴蹄铁";
		Horse_NewHD[4] = "後蹄支撑型";
		Horse_NewHD[5] = "平衡型蹄铁";
		Horse_NewHD[6] = "环型蹄铁";
		Horse_NewHD[7] = "环球竞赛蹄铁";
		Horse_NewHD[8] = "心形蹄铁 (护蹄内)";
		Horse_NewHD[9] = "蛋形蹄铁 (护蹄外)";
		Horse_NewHD[10] = "悬靭带蹄甲";
		Horse_NewHD[11] = "横杆蹄铁";
		Horse_NewHD[12] = "SIGAFOOS 黏贴蹄铁";
		Horse_NewHE[0] = "眼罩";
		Horse_NewHE[1] = "半杯眼罩";
		Horse_NewHE[2] = "高级半杯眼罩";
		Horse_NewHE[3] = "全杯眼罩";
		Horse_NewHE[4] = "高级全杯眼罩";
		Horse_NewHE[5] = "开缝眼罩";
		Horse_NewHE[6] = "高级开缝眼罩";
		Horse_NewHE[7] = "防沙眼罩";
		Horse_NewHE[8] = "高级防沙眼罩";
		Horse_NewHE[9] = "半掩防沙眼罩";
		Horse_NewHE[10] = "高级半掩防沙眼罩";
		
		// The length in millimetres is part of each label and appears nowhere else here.
		Horse_NewHF[0] = "羊毛面/额箍";
		Horse_NewHF[1] = "羊毛面箍长度200毫米";
		Horse_NewHF[2] = "羊毛面箍长度250毫米";
		Horse_NewHF[3] = "羊毛额箍长度200毫米";
		Horse_NewHF[4] = "羊毛额箍长度250毫米";
		
		Horse_NewHG[0] = "耳塞";
		Horse_NewHG[1] = "标准耳塞";
		Horse_NewHG[2] = "棉花耳塞";
		Horse_NewHG[3] = "高级耳塞";
		Horse_NewHG[4] = "软胶耳塞";
		
		Horse_NewHH[0] = "鼻箍";
		Horse_NewHH[1] = "羊毛鼻箍200毫米";
		Horse_NewHH[2] = "羊毛鼻箍250毫米";
		Horse_NewHH[3] = "交叉鼻箍";
		Horse_NewHH[4] = "Hanoverian鼻箍";
		Horse_NewHH[5] = "Kyneton鼻箍";
		
		Horse_NewHI[0] = "其他";
		Horse_NewHI[1] = "雄马炼";
		Horse_NewHI[2] = "蒙头布";
		Horse_NewHI[3] = "喉托";
		Horse_NewHI[4] = "防斜跑刺垫";
		
		Horse_NewHJ[0] = "绑舌";
		Horse_NewHJ[1] = "系舌带";
		Horse_NewHJ[2] = "皮革系舌带";
		Horse_NewHJ[3] = "塑胶系舌夹";
		Horse_NewHJ[4] = "W形金属系舌夹";
		
		// Bit types fill slots 1 to 10, so this array needs a length of at least 11.
		Horse_NewHK[0] = "口衔铁";
		Horse_NewHK[1] = "操练用";
		Horse_NewHK[2] = "D形";
		Horse_NewHK[3] = "橡胶D形";
		Horse_NewHK[4] = "松动环形";
		Horse_NewHK[5] = "德国空心";
		Horse_NewHK[6] = "铜制蛋托形";
		Horse_NewHK[7] = "环形压舌";
		Horse_NewHK[8] = "环形";
		Horse_NewHK[9] = "双杆形";
		Horse_NewHK[10] = "防斜跑";
		
		Horse_NewHL[0] = "脚带";
		Horse_NewHL[1] = "标准脚带";
		Horse_NewHL[2] = "自动黏贴式脚带";
		Horse_NewHL[3] = "黏贴式脚带";

		// Labels for restoring action points, breeding odds, series results and daily or limited
		// tasks. News_EventsGiftGet and News_EventsGiftGot are the before and after states of a
		// claim button.
		RecoverAP_Title = "回复行动点";
		RecoverAP_Name = "回复剂";
		Breed_BornRate = "遗传机率";
		Series_ConditionTitle = "达成条件";
		Series_ConditionSuccess = "奖励";
		Series_Result = "本季成续";
		News_Events1 = "每日任务";
		News_Events2 = "成就挑战";
		News_Events3 = "限定任务";
		News_EventsGiftGet = "领取";
		News_EventsGiftGot = "已领取";
	}
}
