/*
 * Holds the game's shared state as public static fields on the partial PubF MonoBehaviour, so any
 * script can read or change them without an instance, and the values last for the whole run
 * whatever scene is loaded. The first block holds default tuning numbers: coin prices, credit
 * rewards, action point costs, expansion sizes and item upgrade needs. After it come session
 * values filled in at run time, such as link prefixes, device and login strings, event windows,
 * per-horse lists kept as UnityScript Arrays, event reward lists, button rects and texture slots.
 * Nothing here does work itself. Static initializers in one file run in the order written, so the
 * arrays sized from gMaxSpecialHR depend on that field being declared above them.
 */
using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;

/// <summary>
/// 公开的类
/// </summary>
public partial class PubF : MonoBehaviour {
    /// <summary>
    /// 游戏版本
    /// </summary>
    [NonSerialized]
    public static string gVersion = "1.10";
    /// <summary>
    /// 手机分辨率宽度
    /// </summary>
    [NonSerialized]
    public static int gScreenWidth = 1280;
    /// <summary>
    /// 手机分辨率高度
    /// </summary>
    [NonSerialized]
    public static int gScreenHeight = 720;
    /// <summary>
    /// 可生产的高级马最小体力
    /// </summary>
    [NonSerialized]
    public static int gMinSpecialHR = 14;
    /// <summary>
    /// 可生产的高级马最大体力
    /// </summary>
    [NonSerialized]
    public static int gMaxSpecialHR = 25;
    /// <summary>
    /// 买马的售价
    /// </summary>
    [NonSerialized]
    public static int gBuyHorseCoin = 8;
    /// <summary>
    /// 买10匹马的售价
    /// </summary>
    [NonSerialized]
    public static int gBuyTenHorseCoin = 80;
    /// <summary>
    /// 扩成育马场每格的售价
    /// </summary>
    [NonSerialized]
    public static int gRanchAddSpaceCoin = 40;
    /// <summary>
    /// 增设值马场每格的售价
    /// </summary>
    [NonSerialized]
    public static int gRanchAddBornSpaceCoin = 40;
    /// <summary>
    /// 凑合马匹的售价
    /// </summary>
    [NonSerialized]
    public static int gCombineHorseCoin = 30;
    /// <summary>
    /// 回复马匹体力的售价
    /// </summary>
    [NonSerialized]
    public static int gRecoverHorseCoin = 30;
    /// <summary>
    /// 直接回复马匹体力的售价
    /// </summary>
    [NonSerialized]
    public static int gDirectRecoverHorseCoin = 500;
    /// <summary>
    /// Named as a pair with gCoinToActionPoint_AP, which holds 60 and is declared further down.
    /// This side of the pair holds 10, so a change to one side changes the rate the pair describes.
    /// </summary>
    [NonSerialized]
    public static int gCoinToActionPoint_Coin = 10;
    /// <summary>
    /// 换比赛服的售价
    /// </summary>
    [NonSerialized]
    public static int gChangeShirtCoin = 3;
    /// <summary>
    /// 推荐新玩家获取的汇旺币
    /// </summary>
    [NonSerialized]
    public static int gAddFriendBonusCoin = 5;
    /// <summary>
    /// Coin fee that shares its prefix with gUSR_CoinChamp_StartTime and the per-horse
    /// gHORCoinChamp_Count below. All three are plain statics with no link in this file beyond
    /// their names.
    /// </summary>
    [NonSerialized]
    public static int gCoinChampRegisterCoin = 50;
    /// <summary>
    /// 发送一条大众聊天信息的售价
    /// </summary>
    [NonSerialized]
    public static int gSendPublicMsgCoin = 1;
    /// <summary>
    /// 扩充马场第一次扩建的增加的位置
    /// </summary>
    [NonSerialized]
    public static int gHorseAddSpace_Plan1 = 20;
    /// <summary>
    /// 扩充马场第二次扩建的增加的位置
    /// </summary>
    [NonSerialized]
    public static int gHorseAddSpace_Plan2 = 40;
    /// <summary>
    /// 扩充马场第三次扩建的增加的位置
    /// </summary>
    [NonSerialized]
    public static int gHorseAddSpace_Plan3 = 60;
    /// <summary>
    /// Credits figure that sits beside the per-horse transfer count in gHORTransferHorse. At 20 it
    /// matches gFBShareCredits, gChangeRMCredits and gChangeItemCredits.
    /// </summary>
    [NonSerialized]
    public static int gTransferHorseCredits = 20;
    /// <summary>
    /// 开户时初始的汇旺分数
    /// </summary>
    [NonSerialized]
    public static int gUserDefaultCredits = 1000;
    /// <summary>
    /// 分享确认后赠送的汇旺分数
    /// </summary>
    [NonSerialized]
    public static int gFBShareCredits = 20;
    /// <summary>
    /// 合成药水或喂马时消耗的汇旺分数
    /// </summary>
    [NonSerialized]
    public static int gEatCredits = 10;
    /// <summary>
    /// Credits charge for the RM change. Its 20 equals gChangeItemCredits below and is twice
    /// gItemChangeColorCredits.
    /// </summary>
    [NonSerialized]
    public static int gChangeRMCredits = 20;
    /// <summary>
    /// Credits charge for changing an item. It is 20, the same as gChangeRMCredits.
    /// </summary>
    [NonSerialized]
    public static int gChangeItemCredits = 20;
    /// <summary>
    /// Credits charge for recoloring an item. At 10 it is half of the two change charges above, and
    /// equal to gEatCredits.
    /// </summary>
    [NonSerialized]
    public static int gItemChangeColorCredits = 10;
    /// <summary>
    /// 参赛需要的骑师券
    /// </summary>
    [NonSerialized]
    public static int gJockeyUseCoupon = 1;
    /// <summary>
    /// 观战消耗的行动力
    /// </summary>
    [NonSerialized]
    public static int gViewRacingActionPoint = 1;
    /// <summary>
    /// 购买行动力的确认价
    /// </summary>
    [NonSerialized]
    public static int gCoinToActionPoint_AP = 60;
    /// <summary>
    /// 进入下一个月份产生的行动力
    /// </summary>
    [NonSerialized]
    public static int gNextMonthActionPoint = 2;
    /// <summary>
    /// 训练马匹消耗的行动力
    /// </summary>
    [NonSerialized]
    public static int gTrainingActionPoint = 1;
    /// <summary>
    /// 全赢得的汇旺分数
    /// </summary>
    [NonSerialized]
    public static int gFullWinCredits = 10000;
    /// <summary>
    /// 全赢得的汇旺币
    /// </summary>
    [NonSerialized]
    public static int gFullWinCoin = 100;
    //药水
    [NonSerialized]
    public static int gBuyFoodCoin1_x1 = 60;
    /// <summary>
    /// Three-pack potion price. Three singles at 60 would cost 180, so this saves 60 and brings the
    /// unit price down to 40.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin1_x3 = 120;
    /// <summary>
    /// Ten-pack potion price. 300 / 10 = 30 per potion, half the single price of 60.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin1_x10 = 300;
    //饲料
    [NonSerialized]
    public static int gBuyFoodCoin15_x1 = 15;
    /// <summary>
    /// Feed 15 three-pack. 30 / 3 = 10 each, against 15 for a single.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin15_x3 = 30;
    /// <summary>
    /// Feed 15 ten-pack. 60 / 10 = 6 each, which is 40 percent of the single price.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin15_x10 = 60;
    /// <summary>
    /// Single price for food 16. The numbers 15 and 16 follow the same food numbering as
    /// gEVT_Food15 and gEVT_Food16 further down.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin16_x1 = 8;
    /// <summary>
    /// Feed 16 three-pack. 16 / 3 is about 5.33 each, against 24 for three singles at 8.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin16_x3 = 16;
    /// <summary>
    /// Feed 16 ten-pack. 40 / 10 = 4 each, half the single price.
    /// </summary>
    [NonSerialized]
    public static int gBuyFoodCoin16_x10 = 40;
    //速度装备
    [NonSerialized]
    public static int gBuyItemCoin1_x1 = 30;
    /// <summary>
    /// Speed gear three-pack. 60 / 3 = 20 each, against 30 for a single.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin1_x3 = 60;
    /// <summary>
    /// Speed gear ten-pack. 240 / 10 = 24 each. Across the single, three-pack and ten-pack, the
    /// unit prices are 30, 20 and 24.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin1_x10 = 240;
    //续力装备
    [NonSerialized]
    public static int gBuyItemCoin2_x1 = 15;
    /// <summary>
    /// Items 2, 3 and 4 all use the same 15, 30, 60 ladder. A three-pack costs 10 each and a
    /// ten-pack 6 each.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin2_x3 = 30;
    /// <summary>
    /// Ten-pack price for item 2 on the shared 15, 30, 60 ladder.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin2_x10 = 60;
    //先发装备
    [NonSerialized]
    public static int gBuyItemCoin3_x1 = 15;
    /// <summary>
    /// Item 3 three-pack, equal to the item 2 and item 4 three-packs.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin3_x3 = 30;
    /// <summary>
    /// Item 3 ten-pack at 6 per unit.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin3_x10 = 60;
    //减速装备
    [NonSerialized]
    public static int gBuyItemCoin4_x1 = 15;
    /// <summary>
    /// Item 4 three-pack at 10 per unit.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin4_x3 = 30;
    /// <summary>
    /// Item 4 ten-pack, the last entry of the shared ladder.
    /// </summary>
    [NonSerialized]
    public static int gBuyItemCoin4_x10 = 60;
    //骑师券
    [NonSerialized]
    public static int gBuyJocCouCoin_x1 = 20;
    /// <summary>
    /// Jockey coupon three-pack. 40 / 3 is about 13.33 each, against 20 for a single. With
    /// gJockeyUseCoupon at 1, it covers three race entries.
    /// </summary>
    [NonSerialized]
    public static int gBuyJocCouCoin_x3 = 40;
    /// <summary>
    /// Jockey coupon ten-pack. 100 / 10 = 10 each, half the single price, enough for ten entries at
    /// gJockeyUseCoupon.
    /// </summary>
    [NonSerialized]
    public static int gBuyJocCouCoin_x10 = 100;
    /// <summary>
    /// 道具2升级成道具3所需的药水
    /// </summary>
    [NonSerialized]
    public static int gItemLevelUp2 = 1;
    /// <summary>
    /// 道具3升级成道具4所需的药水
    /// </summary>
    [NonSerialized]
    public static int gItemLevelUp3 = 3;
    /// <summary>
    /// 道具4升级成道具5所需的药水
    /// </summary>
    [NonSerialized]
    public static int gItemLevelUp4 = 10;
    /// <summary>
    /// 道具5升级成道具6所需的药水
    /// </summary>
    [NonSerialized]
    public static int gItemLevelUp5 = 20;
    /// <summary>
    /// Cap of 20 named for members. It is separate from gUserMaxFriend, which holds 50.
    /// </summary>
    [NonSerialized]
    public static int gMaxMember = 20;
    //腹地赛级每场比赛给的汇旺分
    [NonSerialized]
    public static Array gSeriesCredits = new Array(new object[] {0, 1200, 1200, 600, 600, 800, 600});
    //腹地赛级每场比赛给的汇旺币
    [NonSerialized]
    public static Array gSeriesCoin = new Array(new object[] {0, 500, 500, 250, 250, 300, 250});
    //腹地赛级每场的类型
    [NonSerialized]
    public static Array gSeriesType = new Array(new object[] {0, 1, 1, 1, 1, 1, 1});
    //连接IP
    [NonSerialized]
    public static string gLinkIPAddress = "";
    /// <summary>
    /// 连接取文件网址的前缀
    /// </summary>
    [NonSerialized]
    public static string gLinkHeader = "";
    //连接服务器公告
    [NonSerialized]
    public static string gServerNewsLink = "";
    //连接首页
    [NonSerialized]
    public static string gMainScrLink = "";
    //连接马厩
    [NonSerialized]
    public static string gRanchLink = "";
    //连接赛事
    [NonSerialized]
    public static string gRaceListLink = "";
    //连接全像记录
    [NonSerialized]
    public static string gRecordUserLink = "";
    //连接获取汇旺币
    [NonSerialized]
    public static string gGoPointLink = "";
    /// <summary>
    /// Payment page link. Like the other link strings it starts empty and is only meaningful once
    /// assigned at run time.
    /// </summary>
    [NonSerialized]
    public static string gPaypalLink = "";
    //连接商店指引
    [NonSerialized]
    public static string gShopHelpLink = "";
    /// <summary>
    /// 连接用户信息
    /// </summary>
    [NonSerialized]
    public static string gUserInfoLink = "";
    //连接会员页面
    [NonSerialized]
    public static string gVIPLink = "";
    //增加系统增加的会员礼物内容
    [NonSerialized]
    public static string[] gVIPGift = new String[8];
    /// <summary>
    /// UI样式
    /// </summary>
    [NonSerialized]
    public static GUISkin[] MainSkin = new GUISkin[5];
    /// <summary>
    /// 第一次读取游戏进度
    /// </summary>
    [NonSerialized]
    public static bool gFirstLoad = true;
    /// <summary>
    /// 连接设备码
    /// </summary>
    [NonSerialized]
    public static string gDevice = "";
    /// <summary>
    /// 连接唯一设备码
    /// </summary>
    [NonSerialized]
    public static string gDeviceID = "";
    /// <summary>
    /// 是否手机格式屏幕
    /// </summary>
    [NonSerialized]
    public static bool gDevicePhone = true;
    /// <summary>
    /// 用户命名的育马小姐名称
    /// </summary>
    [NonSerialized]
    public static string gGirlName = "";
    /// <summary>
    /// 游戏语言
    /// </summary>
    [NonSerialized]
    public static string gLangStr = "_Eng";
    /// <summary>
    /// 游戏里文字的统一大小
    /// </summary>
    [NonSerialized]
    public static int gFontSize = 23;
    /// <summary>
    /// 马匹贴图的统一宽度
    /// </summary>
    [NonSerialized]
    public static int gHorseTexWidth = 256;
    /// <summary>
    /// 马匹贴图的统一高度
    /// </summary>
    [NonSerialized]
    public static int gHorseTexHeight = 256;
    /// <summary>
    /// 是否允许下注
    /// </summary>
    [NonSerialized]
    public static bool gAllowBet = true;
    /// <summary>
    /// Switch that starts true, like gAllowBet above it. Both are plain statics that any script may
    /// flip.
    /// </summary>
    [NonSerialized]
    public static bool gAllowUserRecover = true;
    /// <summary>
    /// 设备语言
    /// </summary>
    [NonSerialized]
    public static string gDeviceLang = "";
    /// <summary>
    /// 马匹对象显示等级
    /// </summary>
    [NonSerialized]
    public static int gDisplayLevel = 1;
    /// <summary>
    /// Seed string that starts empty. It is one of three seed fields declared together.
    /// </summary>
    [NonSerialized]
    public static string gRndSeed = "";
    /// <summary>
    /// Server-side seed string, kept apart from gRndSeed.
    /// </summary>
    [NonSerialized]
    public static string gRndServerSeed = "";
    /// <summary>
    /// Seed string named for betting, separate from the two seeds above.
    /// </summary>
    [NonSerialized]
    public static string gBetRndSeed = "";
    /// <summary>
    /// Color is a struct, so reading this field yields a copy. Changing that copy leaves the shared
    /// default as it was.
    /// </summary>
    [NonSerialized]
    public static Color gDefaultColor = Color.white;
    /// <summary>
    /// String that starts empty; nothing in this file writes it.
    /// </summary>
    [NonSerialized]
    public static string gButUpLastStr = "";
    /// <summary>
    /// sep
    /// </summary>
    [NonSerialized]
    public static string gSep = Chr(31);
    /// <summary>
    /// Built by Chr from code 4. The markers gSep, gInd, gEnc and gUTF8 use the distinct codes 31,
    /// 4, 28 and 29, so each stays different from the others.
    /// </summary>
    [NonSerialized]
    public static string gInd = Chr(4);
    /// <summary>
    /// Built by Chr from code 28, distinct from the other three markers.
    /// </summary>
    [NonSerialized]
    public static string gEnc = Chr(28);
    /// <summary>
    /// Built by Chr from code 29. Like the other markers it is set once at type initialization.
    /// </summary>
    [NonSerialized]
    public static string gUTF8 = Chr(29);
    /// <summary>
    /// Two-slot string array. Both slots hold null until something assigns them.
    /// </summary>
    [NonSerialized]
    public static string[] gGDArr = new String[2];
    /// <summary>
    /// Shared untyped Array that starts empty. Its elements are objects, so reads need a cast to
    /// the stored type.
    /// </summary>
    [NonSerialized]
    public static Array gArr = new Array();
    /// <summary>
    /// The seven gLButton rects form one column for the 1280 by 720 design size. Each rect's x of
    /// 1170 plus width 100 ends at 1270, leaving 10 px to the right edge, and each rect sits 100 px
    /// below the one before.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton1 = new Rect(1170, 10, 100, 80);
    /// <summary>
    /// Second slot, with top 110 = 10 + 100. With a height of 80, the gap to the first slot is 20
    /// px.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton2 = new Rect(1170, 110, 100, 80);
    /// <summary>
    /// Third slot, at top 210.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton3 = new Rect(1170, 210, 100, 80);
    /// <summary>
    /// Fourth slot, at top 310.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton4 = new Rect(1170, 310, 100, 80);
    /// <summary>
    /// Fifth slot, at top 410.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton5 = new Rect(1170, 410, 100, 80);
    /// <summary>
    /// Sixth slot, at top 510.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton6 = new Rect(1170, 510, 100, 80);
    /// <summary>
    /// Last slot, with top 610 and bottom 690. That leaves 30 px below it within the 720 design
    /// height, so an eighth slot at 710 would not fit.
    /// </summary>
    [NonSerialized]
    public static Rect gLButton7 = new Rect(1170, 610, 100, 80);
    /// <summary>
    /// 用户使用的密码
    /// </summary>
    [NonSerialized]
    public static string gPWD = "";
    /// <summary>
    /// 服务器返回的用户登陆码
    /// </summary>
    [NonSerialized]
    public static string gLoginCode = "";
    /// <summary>
    /// 用户的名称
    /// </summary>
    [NonSerialized]
    public static string gUserName = "";
    /// <summary>
    /// 推荐码
    /// </summary>
    [NonSerialized]
    public static string gInviteCode = "";
    /// <summary>
    /// 最后更新时间
    /// </summary>
    [NonSerialized]
    public static string gLastUpdateDate = "";
    //道具数量
    [NonSerialized]
    public static int[] gUserItem = new int[5];
    /// <summary>
    /// DateTime.Now is read once when PubF's statics are initialized. It holds that moment until
    /// some code assigns a new value.
    /// </summary>
    [NonSerialized]
    public static DateTime gUSR_CoinChamp_StartTime = DateTime.Now;
    /// <summary>
    /// String that starts empty and carries the HHC naming also used in gEVE_Series_HHC_Name1 and
    /// gHORHHCNo.
    /// </summary>
    [NonSerialized]
    public static string gFirstPay_HHCName = "";
    /// <summary>
    /// String that starts empty.
    /// </summary>
    [NonSerialized]
    public static string gInAppSales = "";
    /// <summary>
    /// News date, kept beside gLastNewsDate so the two can be compared.
    /// </summary>
    [NonSerialized]
    public static string gNewsDate = "";
    /// <summary>
    /// Companion to gNewsDate.
    /// </summary>
    [NonSerialized]
    public static string gLastNewsDate = "";
    /// <summary>
    /// End date string for the horse purchase event. Like the gEVE date fields it is held as text,
    /// not as DateTime.
    /// </summary>
    [NonSerialized]
    public static string gBuyHorseEvents_EndDate = "";
    /// <summary>
    /// 福利次数
    /// </summary>
    [NonSerialized]
    public static int[] gDailyEventsCount = new int[36];
    /// <summary>
    /// 倍投开始日
    /// </summary>
    [NonSerialized]
    public static string gEVE_BetAmt_StartDate = "";
    /// <summary>
    /// 倍投结束日
    /// </summary>
    [NonSerialized]
    public static string gEVE_BetAmt_EndDate = "";
    /// <summary>
    /// 倍投赠送的道具和次数
    /// </summary>
    [NonSerialized]
    public static string gEVE_BetAmt_Gift = "";
    /// <summary>
    /// 双倍收益开始日
    /// </summary>
    [NonSerialized]
    public static string gEVE_DoublePrize_StartDate = "";
    /// <summary>
    /// 双倍收益结束日
    /// </summary>
    [NonSerialized]
    public static string gEVE_DoublePrize_EndDate = "";
    /// <summary>
    /// 双倍收益赠送的道具和次数
    /// </summary>
    [NonSerialized]
    public static string gEVE_DoublePrize_Gift = "";
    /// <summary>
    /// 双倍道具开始日
    /// </summary>
    [NonSerialized]
    public static string gEVE_DoubleItem_StartDate = "";
    /// <summary>
    /// 双倍道具结束日
    /// </summary>
    [NonSerialized]
    public static string gEVE_DoubleItem_EndDate = "";
    /// <summary>
    /// 双倍道具赠送的道具和次数
    /// </summary>
    [NonSerialized]
    public static string gEVE_DoubleItem_Gift = "";
    /// <summary>
    /// 腹地赛开始日
    /// </summary>
    [NonSerialized]
    public static string gEVE_Series_StartDate = "";
    /// <summary>
    /// 腹地赛结束日
    /// </summary>
    [NonSerialized]
    public static string gEVE_Series_EndDate = "";
    /// <summary>
    /// 腹地赛赠送的道具和次数
    /// </summary>
    [NonSerialized]
    public static string gEVE_Series_Gift = "";
    /// <summary>
    /// 腹地赛马匹一
    /// </summary>
    [NonSerialized]
    public static string gEVE_Series_HHC_Name1 = "";
    /// <summary>
    /// 腹地赛马匹二
    /// </summary>
    [NonSerialized]
    public static string gEVE_Series_HHC_Name2 = "";
    /// <summary>
    /// TCP接受的包大小
    /// </summary>
    [NonSerialized]
    public static int gUserTCPRecLen = 4000;
    /// <summary>
    /// 用户的好友数量
    /// </summary>
    [NonSerialized]
    public static int gUserMaxFriend = 50;
    /// <summary>
    /// First of four special-list strings for the user. The four are numbered to match the
    /// per-horse gHORSpecialList to gHORSpecialList4.
    /// </summary>
    [NonSerialized]
    public static string gUserSpecialList = "";
    /// <summary>
    /// Second user special list.
    /// </summary>
    [NonSerialized]
    public static string gUserSpecialList2 = "";
    /// <summary>
    /// Third user special list.
    /// </summary>
    [NonSerialized]
    public static string gUserSpecialList3 = "";
    /// <summary>
    /// Fourth user special list.
    /// </summary>
    [NonSerialized]
    public static string gUserSpecialList4 = "";
    /// <summary>
    /// User record string that starts empty.
    /// </summary>
    [NonSerialized]
    public static string gCurUserRecord = "";
    /// <summary>
    /// First of four full-win strings. gFullWinCredits and gFullWinCoin above share the FullWin
    /// name.
    /// </summary>
    [NonSerialized]
    public static string gUserFullWin = "";
    /// <summary>
    /// Second full-win string.
    /// </summary>
    [NonSerialized]
    public static string gUserFullWin2 = "";
    /// <summary>
    /// Third full-win string.
    /// </summary>
    [NonSerialized]
    public static string gUserFullWin3 = "";
    /// <summary>
    /// Fourth full-win string.
    /// </summary>
    [NonSerialized]
    public static string gUserFullWin4 = "";
    /// <summary>
    /// Fourteen ints, all zero at start. TexPT_Cup and the title bar textures also have 14 slots,
    /// so an index valid for one is valid for the others.
    /// </summary>
    [NonSerialized]
    public static int[] gUserTopCup = new int[14];
    /// <summary>
    /// World record string for the user, next to the finish time below.
    /// </summary>
    [NonSerialized]
    public static string gUserWorldCurRecord = "";
    /// <summary>
    /// Finish time held as text.
    /// </summary>
    [NonSerialized]
    public static string gUserWorldFinishTime = "";
    /// <summary>
    /// 世界杯赠送的道具
    /// </summary>
    [NonSerialized]
    public static int[] gUserWorldGift = new int[7];
    /// <summary>
    /// 世界杯赠送的道具编号
    /// </summary>
    [NonSerialized]
    public static int[] gUserWorldGiftNo = new int[7];
    /// <summary>
    /// 世界杯赠送的道具数量
    /// </summary>
    [NonSerialized]
    public static int[] gUserWorldGiftQty = new int[7];
    /// <summary>
    /// 世界杯赠送的马
    /// </summary>
    [NonSerialized]
    public static string gUserWorldGiftHorse = "";
    /// <summary>
    /// 用户语言地域
    /// </summary>
    [NonSerialized]
    public static int gUserRegion = 1;
    /// <summary>
    /// 广告购马日
    /// </summary>
    [NonSerialized]
    public static string gAdvBuyHorseDate = "";
    //马匹排序基准
    [NonSerialized]
    public static int gHORSortBy = 4;
    /// <summary>
    /// Starts empty and sits beside gHORSortBy, whose default is 4.
    /// </summary>
    [NonSerialized]
    public static Array gHORSortID = new Array();
    //马的ID
    [NonSerialized]
    public static Array gHORID = new Array();
    /// <summary>
    /// 马的编号
    /// </summary>
    [NonSerialized]
    public static Array gHORNo = new Array();
    /// <summary>
    /// 马的名字
    /// </summary>
    [NonSerialized]
    public static Array gHORName = new Array();
    /// <summary>
    /// Per-horse list that starts empty. It is the first of four gHORRegister lists, with the
    /// others holding group, race number and JOC_ID.
    /// </summary>
    [NonSerialized]
    public static Array gHORRegisterRaceCount = new Array();
    /// <summary>
    /// Register group list.
    /// </summary>
    [NonSerialized]
    public static Array gHORRegisterGroup = new Array();
    /// <summary>
    /// Register race number list.
    /// </summary>
    [NonSerialized]
    public static Array gHORRegisterRaceNo = new Array();
    /// <summary>
    /// Register JOC_ID list.
    /// </summary>
    [NonSerialized]
    public static Array gHORRegisterJOC_ID = new Array();
    /// <summary>
    /// Last race count, paired with gHORLastRaceNo.
    /// </summary>
    [NonSerialized]
    public static Array gHORLastRaceCount = new Array();
    /// <summary>
    /// Last race number list.
    /// </summary>
    [NonSerialized]
    public static Array gHORLastRaceNo = new Array();
    /// <summary>
    /// Point list.
    /// </summary>
    [NonSerialized]
    public static Array gHORPoint = new Array();
    /// <summary>
    /// Age list, declared next to gHORAgeCount.
    /// </summary>
    [NonSerialized]
    public static Array gHORAge = new Array();
    [NonSerialized]
    public static Array gHORAgeCount = new Array();
    /// <summary>
    /// Number-of-races list.
    /// </summary>
    [NonSerialized]
    public static Array gHORNoofRace = new Array();
    [NonSerialized]
    public static Array gHORSex = new Array();
    [NonSerialized]
    public static Array gHORPeriod = new Array();
    /// <summary>
    /// Weight list. gHORBWeight1 and gHORBWeight2 follow it.
    /// </summary>
    [NonSerialized]
    public static Array gHORWeight = new Array();
    [NonSerialized]
    public static Array gHORBWeight1 = new Array();
    [NonSerialized]
    public static Array gHORBWeight2 = new Array();
    /// <summary>
    /// Born flag list. It has a ratio companion in gHORBornFlagRatio.
    /// </summary>
    [NonSerialized]
    public static Array gHORBornFlag = new Array();
    /// <summary>
    /// Max speed list. Each of max speed, min speed, allow-train and running method has a
    /// B-prefixed companion list.
    /// </summary>
    [NonSerialized]
    public static Array gHORMaxSpeed = new Array();
    [NonSerialized]
    public static Array gHORBMaxSpeed = new Array();
    [NonSerialized]
    public static Array gHORMinSpeed = new Array();
    [NonSerialized]
    public static Array gHORBMinSpeed = new Array();
    /// <summary>
    /// Top speed list, with no B companion.
    /// </summary>
    [NonSerialized]
    public static Array gHORTopSpeed = new Array();
    [NonSerialized]
    public static Array gHORAllowTrain = new Array();
    [NonSerialized]
    public static Array gHORBAllowTrain = new Array();
    /// <summary>
    /// Distance list, followed by its min and max lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORDistance = new Array();
    [NonSerialized]
    public static Array gHORMinDistance = new Array();
    [NonSerialized]
    public static Array gHORMaxDistance = new Array();
    [NonSerialized]
    public static Array gHORRunningMethod = new Array();
    [NonSerialized]
    public static Array gHORBRunningMethod = new Array();
    /// <summary>
    /// RM position list, followed by gHORGoodRM.
    /// </summary>
    [NonSerialized]
    public static Array gHORRMPos = new Array();
    [NonSerialized]
    public static Array gHORGoodRM = new Array();
    /// <summary>
    /// First of twelve attribute lists, in this order: SpeedPer, Power, Green, Dirt, Rain,
    /// Starting, Control, TurnRound, Heart, Clockwise, CounterClock, Oblique. The Max and Flag
    /// groups below repeat that order.
    /// </summary>
    [NonSerialized]
    public static Array gHORSpeedPer = new Array();
    [NonSerialized]
    public static Array gHORPower = new Array();
    [NonSerialized]
    public static Array gHORGreen = new Array();
    [NonSerialized]
    public static Array gHORDirt = new Array();
    [NonSerialized]
    public static Array gHORRain = new Array();
    [NonSerialized]
    public static Array gHORStarting = new Array();
    [NonSerialized]
    public static Array gHORControl = new Array();
    [NonSerialized]
    public static Array gHORTurnRound = new Array();
    [NonSerialized]
    public static Array gHORHeart = new Array();
    [NonSerialized]
    public static Array gHORClockwise = new Array();
    [NonSerialized]
    public static Array gHORCounterClock = new Array();
    [NonSerialized]
    public static Array gHOROblique = new Array();
    /// <summary>
    /// Fit list, paired with gHORFitNo.
    /// </summary>
    [NonSerialized]
    public static Array gHORFit = new Array();
    [NonSerialized]
    public static Array gHORFitNo = new Array();
    /// <summary>
    /// First Max list. The twelve Max lists follow the order of the attribute lists above.
    /// </summary>
    [NonSerialized]
    public static Array gHORMaxSpeedPer = new Array();
    [NonSerialized]
    public static Array gHORMaxPower = new Array();
    [NonSerialized]
    public static Array gHORMaxGreen = new Array();
    [NonSerialized]
    public static Array gHORMaxDirt = new Array();
    [NonSerialized]
    public static Array gHORMaxRain = new Array();
    [NonSerialized]
    public static Array gHORMaxStarting = new Array();
    [NonSerialized]
    public static Array gHORMaxControl = new Array();
    [NonSerialized]
    public static Array gHORMaxTurnRound = new Array();
    [NonSerialized]
    public static Array gHORMaxHeart = new Array();
    [NonSerialized]
    public static Array gHORMaxClockwise = new Array();
    [NonSerialized]
    public static Array gHORMaxCounterClock = new Array();
    [NonSerialized]
    public static Array gHORMaxOblique = new Array();
    /// <summary>
    /// First Flag list. It keeps the same twelve-attribute order as the Max lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORSpeedPerFlag = new Array();
    [NonSerialized]
    public static Array gHORPowerFlag = new Array();
    [NonSerialized]
    public static Array gHORGreenFlag = new Array();
    [NonSerialized]
    public static Array gHORDirtFlag = new Array();
    [NonSerialized]
    public static Array gHORRainFlag = new Array();
    [NonSerialized]
    public static Array gHORStartingFlag = new Array();
    [NonSerialized]
    public static Array gHORControlFlag = new Array();
    [NonSerialized]
    public static Array gHORTurnRoundFlag = new Array();
    [NonSerialized]
    public static Array gHORHeartFlag = new Array();
    [NonSerialized]
    public static Array gHORClockwiseFlag = new Array();
    [NonSerialized]
    public static Array gHORCounterClockFlag = new Array();
    [NonSerialized]
    public static Array gHORObliqueFlag = new Array();
    /// <summary>
    /// Shares the HR abbreviation with gMinSpecialHR and gMaxSpecialHR, whose default range is 14
    /// to 25.
    /// </summary>
    [NonSerialized]
    public static Array gHORHR = new Array();
    /// <summary>
    /// Hair list. TexIR_HorseHair further down has six slots.
    /// </summary>
    [NonSerialized]
    public static Array gHORHair = new Array();
    /// <summary>
    /// First of twelve lists lettered HA through HL.
    /// </summary>
    [NonSerialized]
    public static Array gHORHA = new Array();
    [NonSerialized]
    public static Array gHORHB = new Array();
    [NonSerialized]
    public static Array gHORHC = new Array();
    [NonSerialized]
    public static Array gHORHD = new Array();
    [NonSerialized]
    public static Array gHORHE = new Array();
    [NonSerialized]
    public static Array gHORHF = new Array();
    [NonSerialized]
    public static Array gHORHG = new Array();
    [NonSerialized]
    public static Array gHORHH = new Array();
    [NonSerialized]
    public static Array gHORHI = new Array();
    [NonSerialized]
    public static Array gHORHJ = new Array();
    [NonSerialized]
    public static Array gHORHK = new Array();
    [NonSerialized]
    public static Array gHORHL = new Array();
    /// <summary>
    /// Only HL has a matching color list.
    /// </summary>
    [NonSerialized]
    public static Array gHORHLColor = new Array();
    /// <summary>
    /// Four item level lists, lettered A to D.
    /// </summary>
    [NonSerialized]
    public static Array gHORItemALevel = new Array();
    [NonSerialized]
    public static Array gHORItemBLevel = new Array();
    [NonSerialized]
    public static Array gHORItemCLevel = new Array();
    [NonSerialized]
    public static Array gHORItemDLevel = new Array();
    /// <summary>
    /// Body mark list, followed by two mark color lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORBodyMark = new Array();
    [NonSerialized]
    public static Array gHORMarkColor1 = new Array();
    [NonSerialized]
    public static Array gHORMarkColor2 = new Array();
    /// <summary>
    /// 马匹花纹
    /// </summary>
    [NonSerialized]
    public static Array gHORPattern = new Array();
    /// <summary>
    /// 马匹花纹色
    /// </summary>
    [NonSerialized]
    public static Array gHORPatternColor = new Array();
    /// <summary>
    /// 马匹外围色
    /// </summary>
    [NonSerialized]
    public static Array gHORLineColor = new Array();
    /// <summary>
    /// Train list, followed by counts for two training kinds and a special training list.
    /// </summary>
    [NonSerialized]
    public static Array gHORTrain1 = new Array();
    [NonSerialized]
    public static Array gHORNoofTrain1 = new Array();
    [NonSerialized]
    public static Array gHORNoofTrain2 = new Array();
    [NonSerialized]
    public static Array gHORSpecialTrain1 = new Array();
    /// <summary>
    /// Race count and race number recorded for training.
    /// </summary>
    [NonSerialized]
    public static Array gHORTrainRaceCount = new Array();
    [NonSerialized]
    public static Array gHORTrainRaceNo = new Array();
    /// <summary>
    /// Two training time lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORTrainTime1 = new Array();
    [NonSerialized]
    public static Array gHORTrainTime2 = new Array();
    /// <summary>
    /// Month lists for training, eating and registering.
    /// </summary>
    [NonSerialized]
    public static Array gHORTrainMonth = new Array();
    [NonSerialized]
    public static Array gHOREatMonth = new Array();
    [NonSerialized]
    public static Array gHORRegisterMonth = new Array();
    [NonSerialized]
    public static Array gHORComment = new Array();
    /// <summary>
    /// Grade list, paired with gHORGradePer.
    /// </summary>
    [NonSerialized]
    public static Array gHORGrade = new Array();
    [NonSerialized]
    public static Array gHORGradePer = new Array();
    /// <summary>
    /// 马匹最近参赛场数
    /// </summary>
    [NonSerialized]
    public static Array gHORCurRaceCount = new Array();
    /// <summary>
    /// Current record list, between the current race count and current point lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORCurRecord = new Array();
    /// <summary>
    /// 马匹最近奖点
    /// </summary>
    [NonSerialized]
    public static Array gHORCurPoint = new Array();
    /// <summary>
    /// INT, G1, G2 and G3 lists. The same suffixes are reused by gHORCupINT and gHORCupG1 to
    /// gHORCupG3.
    /// </summary>
    [NonSerialized]
    public static Array gHORINT = new Array();
    [NonSerialized]
    public static Array gHORG1 = new Array();
    /// <summary>
    /// G2 list.
    /// </summary>
    [NonSerialized]
    public static Array gHORG2 = new Array();
    /// <summary>
    /// G3 list.
    /// </summary>
    [NonSerialized]
    public static Array gHORG3 = new Array();
    /// <summary>
    /// 马匹头名场次
    /// </summary>
    [NonSerialized]
    public static Array gHORFirst = new Array();
    /// <summary>
    /// 马匹第二名场次
    /// </summary>
    [NonSerialized]
    public static Array gHORSecond = new Array();
    /// <summary>
    /// 马匹第三名场次
    /// </summary>
    [NonSerialized]
    public static Array gHORThird = new Array();
    /// <summary>
    /// 马匹第四名场次
    /// </summary>
    [NonSerialized]
    public static Array gHORFourth = new Array();
    /// <summary>
    /// 马匹失败场数
    /// </summary>
    [NonSerialized]
    public static Array gHORLost = new Array();
    /// <summary>
    /// 马匹的优胜次数
    /// </summary>
    [NonSerialized]
    public static Array gHORCupINT = new Array();
    /// <summary>
    /// 马匹的优胜次数1
    /// </summary>
    [NonSerialized]
    public static Array gHORCupG1 = new Array();
    /// <summary>
    /// 马匹的优胜次数2
    /// </summary>
    [NonSerialized]
    public static Array gHORCupG2 = new Array();
    /// <summary>
    /// 马匹的优胜次数3
    /// </summary>
    [NonSerialized]
    public static Array gHORCupG3 = new Array();
    /// <summary>
    /// Win amount list.
    /// </summary>
    [NonSerialized]
    public static Array gHORWinAmount = new Array();
    /// <summary>
    /// Result list, next to the numbered cup lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORResultList = new Array();
    /// <summary>
    /// 马匹优胜目录
    /// </summary>
    [NonSerialized]
    public static Array gHORCupList = new Array();
    /// <summary>
    /// 马匹优胜目录2
    /// </summary>
    [NonSerialized]
    public static Array gHORCupList2 = new Array();
    /// <summary>
    /// 马匹优胜目录3
    /// </summary>
    [NonSerialized]
    public static Array gHORCupList3 = new Array();
    /// <summary>
    /// 马匹优胜目录4
    /// </summary>
    [NonSerialized]
    public static Array gHORCupList4 = new Array();
    /// <summary>
    /// Per-horse special lists numbered 1 to 4. They match the user strings gUserSpecialList to
    /// gUserSpecialList4.
    /// </summary>
    [NonSerialized]
    public static Array gHORSpecialList = new Array();
    [NonSerialized]
    public static Array gHORSpecialList2 = new Array();
    [NonSerialized]
    public static Array gHORSpecialList3 = new Array();
    [NonSerialized]
    public static Array gHORSpecialList4 = new Array();
    /// <summary>
    /// King horse list.
    /// </summary>
    [NonSerialized]
    public static Array gHORKingHorseList = new Array();
    /// <summary>
    /// Top horse list.
    /// </summary>
    [NonSerialized]
    public static Array gHORTopHorse = new Array();
    /// <summary>
    /// Per-horse list that starts empty.
    /// </summary>
    [NonSerialized]
    public static Array gHORRunDebry = new Array();
    /// <summary>
    /// Food use list, beside the four item use lists.
    /// </summary>
    [NonSerialized]
    public static Array gHORUseFood1 = new Array();
    /// <summary>
    /// 马匹使用的道具
    /// </summary>
    [NonSerialized]
    public static Array gHORUseItem1 = new Array();
    /// <summary>
    /// 马匹使用的道具2
    /// </summary>
    [NonSerialized]
    public static Array gHORUseItem2 = new Array();
    /// <summary>
    /// 马匹使用的道具3
    /// </summary>
    [NonSerialized]
    public static Array gHORUseItem3 = new Array();
    /// <summary>
    /// 马匹使用的道具4
    /// </summary>
    [NonSerialized]
    public static Array gHORUseItem4 = new Array();
    /// <summary>
    /// Jockey time list.
    /// </summary>
    [NonSerialized]
    public static Array gHORJockeyTime = new Array();
    /// <summary>
    /// 马匹出生日期
    /// </summary>
    [NonSerialized]
    public static Array gHORBornDate = new Array();
    /// <summary>
    /// Born list, separate from gHORBornDate and gHORBornFlag.
    /// </summary>
    [NonSerialized]
    public static Array gHORBorn = new Array();
    /// <summary>
    /// Breed point list.
    /// </summary>
    [NonSerialized]
    public static Array gHORBreedPoint = new Array();
    /// <summary>
    /// HHC number list.
    /// </summary>
    [NonSerialized]
    public static Array gHORHHCNo = new Array();
    /// <summary>
    /// Coin championship count list.
    /// </summary>
    [NonSerialized]
    public static Array gHORCoinChamp_Count = new Array();
    /// <summary>
    /// Skill list.
    /// </summary>
    [NonSerialized]
    public static Array gHORSkill = new Array();
    /// <summary>
    /// 马匹转让次数
    /// </summary>
    [NonSerialized]
    public static Array gHORTransferHorse = new Array();
    /// <summary>
    /// Status list.
    /// </summary>
    [NonSerialized]
    public static Array gHORStatus = new Array();
    /// <summary>
    /// Father list, paired with gHORMother.
    /// </summary>
    [NonSerialized]
    public static Array gHORFather = new Array();
    [NonSerialized]
    public static Array gHORMother = new Array();
    /// <summary>
    /// First ratio list. gHORSortSPRatio is declared right after the speed and power ratios.
    /// </summary>
    [NonSerialized]
    public static Array gHORSpeedRatio = new Array();
    [NonSerialized]
    public static Array gHORPowerRatio = new Array();
    [NonSerialized]
    public static Array gHORSortSPRatio = new Array();
    /// <summary>
    /// Starting, turn-round and control ratios, followed by gHORSortSTCRatio.
    /// </summary>
    [NonSerialized]
    public static Array gHORStartingRatio = new Array();
    [NonSerialized]
    public static Array gHORTurnRoundRatio = new Array();
    [NonSerialized]
    public static Array gHORControlRatio = new Array();
    [NonSerialized]
    public static Array gHORSortSTCRatio = new Array();
    /// <summary>
    /// Born flag ratio list.
    /// </summary>
    [NonSerialized]
    public static Array gHORBornFlagRatio = new Array();
    /// <summary>
    /// Condition list. TexPT_horse_condition has six texture slots.
    /// </summary>
    [NonSerialized]
    public static Array gHORCondition = new Array();
    /// <summary>
    /// Texture list. Elements are untyped, so reads need a cast.
    /// </summary>
    [NonSerialized]
    public static Array gHORTexture = new Array();
    /// <summary>
    /// 福利活动编号
    /// </summary>
    [NonSerialized]
    public static Array gEVT_No = new Array();
    /// <summary>
    /// 福利活动消耗的值
    /// </summary>
    [NonSerialized]
    public static Array gEVT_AccValue = new Array();
    /// <summary>
    /// 福利活动种类
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Type = new Array();
    /// <summary>
    /// 捐赠药水数量
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Food1 = new Array();
    /// <summary>
    /// 捐赠饲料数量
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Food15 = new Array();
    /// <summary>
    /// Food 16 amount, numbered like gBuyFoodCoin16.
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Food16 = new Array();
    /// <summary>
    /// Food 17 amount. No buy price for food 17 is declared here.
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Food17 = new Array();
    /// <summary>
    /// Item 1 to 4 amounts, numbered like the gBuyItemCoin fields.
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Item1 = new Array();
    [NonSerialized]
    public static Array gEVT_Item2 = new Array();
    [NonSerialized]
    public static Array gEVT_Item3 = new Array();
    /// <summary>
    /// Item 4 amount, the last of the four.
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Item4 = new Array();
    /// <summary>
    /// 捐赠骑师券数量
    /// </summary>
    [NonSerialized]
    public static Array gEVT_JockeyCoupon = new Array();
    /// <summary>
    /// 捐赠的汇旺分
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Credits = new Array();
    /// <summary>
    /// 捐赠的汇旺币
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Coin = new Array();
    /// <summary>
    /// 捐赠的5星马
    /// </summary>
    [NonSerialized]
    public static Array gEVT_5StarHorse = new Array();
    /// <summary>
    /// 捐赠的6星马
    /// </summary>
    [NonSerialized]
    public static Array gEVT_6StarHorse = new Array();
    /// <summary>
    /// 开始日期
    /// </summary>
    [NonSerialized]
    public static Array gEVT_StartDate = new Array();
    /// <summary>
    /// 结束日期
    /// </summary>
    [NonSerialized]
    public static Array gEVT_EndDate = new Array();
    /// <summary>
    /// 参加确认答复
    /// </summary>
    [NonSerialized]
    public static Array gEVT_Reply = new Array();
    /// <summary>
    /// 领取福利按钮
    /// </summary>
    [NonSerialized]
    public static Array ButEVT_GiftGet = new Array();
    /// <summary>
    /// 每日奖励确认领奖按钮
    /// </summary>
    [NonSerialized]
    public static Array gMDEVT_GiftGet = new Array();
    /// <summary>
    /// Single string, unlike the per-horse gHORRunningMethod Array.
    /// </summary>
    [NonSerialized]
    public static string gTrain_HORRunningMethod = "";
    /// <summary>
    /// Starts as an empty array rather than null, so Length is 0 and loops over it run zero times.
    /// </summary>
    [NonSerialized]
    public static long[] gUSIID = new long[0];
    /// <summary>
    /// Empty int array.
    /// </summary>
    [NonSerialized]
    public static int[] gUSIType = new int[0];
    /// <summary>
    /// Empty Color array.
    /// </summary>
    [NonSerialized]
    public static Color[] gUSIColor = new Color[0];
    /// <summary>
    /// Empty eye number array.
    /// </summary>
    [NonSerialized]
    public static int[] gUSIEyeNo = new int[0];
    /// <summary>
    /// Empty pattern number array.
    /// </summary>
    [NonSerialized]
    public static int[] gUSIPatternNo = new int[0];
    /// <summary>
    /// Info link, used alongside gInfoUpdateDate and gNewInfoUpdateDate.
    /// </summary>
    [NonSerialized]
    public static string gInfoLink = "";
    /// <summary>
    /// 咨询更新时间
    /// </summary>
    [NonSerialized]
    public static string gInfoUpdateDate = "";
    /// <summary>
    /// 活动更新时间
    /// </summary>
    [NonSerialized]
    public static string gEventUpdateDate = "";
    /// <summary>
    /// 临时变量-咨询更新时间
    /// </summary>
    [NonSerialized]
    public static string gNewInfoUpdateDate = "";
    /// <summary>
    /// 临时变量-活动更新时间
    /// </summary>
    [NonSerialized]
    public static string gNewEventUpdateDate = "";
    /// <summary>
    /// IOS强制跳转
    /// </summary>
    [NonSerialized]
    public static int gStopIOSBabi = 1;
    /// <summary>
    /// Android强制跳转
    /// </summary>
    [NonSerialized]
    public static int gStopAndroidBabi = 1;
    /// <summary>
    /// HTML5连接URL
    /// </summary>
    [NonSerialized]
    public static string gBabiLink = "";
    /// <summary>
    /// Seventeen ints, the first of them 0.
    /// </summary>
    [NonSerialized]
    public static Array gItemColor = new Array(new object[] {0, 1, 20, 12, 19, 9, 14, 5, 15, 23, 6, 3, 16, 4, 18, 8, 11});
    /// <summary>
    /// 道具的级别
    /// </summary>
    [NonSerialized]
    public static Array gItemLevelCount = new Array(new object[] {2, 3, 4, 7, 11, 16});
    //加载文件贴图
    [NonSerialized]
    public static Texture2D[] TexLD_loading = new Texture2D[9];
    /// <summary>
    /// Five connecting frames; TexLD_loading has nine.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexCB_connecting = new Texture2D[5];
    /// <summary>
    /// Ten digit texture slots.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexPT_digi = new Texture2D[10];
    /// <summary>
    /// Six arrow slots.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexPT_status_arrow = new Texture2D[6];
    /// <summary>
    /// Six hair texture slots.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexIR_HorseHair = new Texture2D[6];
    /// <summary>
    /// Ten serial slots and five tag slots.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexRC_timetable_serial = new Texture2D[10];
    [NonSerialized]
    public static Texture2D[] TexRC_timetable_serial_tag = new Texture2D[5];
    /// <summary>
    /// Sized once at type initialization from RunV.gMaxRacingHorse. The plus one lets an index
    /// equal that count; changing RunV later does not resize this array.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexHorse_BlueClothNo = new Texture2D[RunV.gMaxRacingHorse + 1];
    /// <summary>
    /// Same sizing rule as the blue cloth numbers.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexHorse_YellowClothNo = new Texture2D[RunV.gMaxRacingHorse + 1];
    /// <summary>
    /// gMaxSpecialHR is 25, so this array has 26 slots, indexed 0 to 25. This relies on
    /// gMaxSpecialHR being initialized above this line.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexHorse = new Texture2D[gMaxSpecialHR + 1];
    /// <summary>
    /// Box body, bottom, head and exit textures, 11 slots each.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] Texbox_body_1 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_body_2 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_body_3 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_bottom_1 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_bottom_2 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_bottom_3 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_head_1 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_head_2 = new Texture2D[11];
    [NonSerialized]
    public static Texture2D[] Texbox_head_3 = new Texture2D[11];
    /// <summary>
    /// Exit textures, with the same 11 slots.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] Texbox_exit = new Texture2D[11];
    /// <summary>
    /// Three title bar arrays with 14 slots each, like TexPT_Cup.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] Texbox_title_bar_a = new Texture2D[14];
    [NonSerialized]
    public static Texture2D[] Texbox_title_bar_b = new Texture2D[14];
    [NonSerialized]
    public static Texture2D[] Texbox_title_bar_c = new Texture2D[14];
    /// <summary>
    /// Title, detail and spacer textures, 4 slots each.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] Texbox_title = new Texture2D[4];
    [NonSerialized]
    public static Texture2D[] Texbox_detail_a = new Texture2D[4];
    [NonSerialized]
    public static Texture2D[] Texbox_detail_b = new Texture2D[4];
    /// <summary>
    /// Spacer bar textures.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] Texbox_title_space_bar = new Texture2D[4];
    //饲料图标
    [NonSerialized]
    public static Texture2D[] TexTR_FoodIcon = new Texture2D[8];
    //注射标识图标
    [NonSerialized]
    public static Texture2D[] TexHS_btn_training_injection = new Texture2D[5];
    //高级马匹贴B图男性
    [NonSerialized]
    public static Texture2D[] TexPT_icon_horse_male = new Texture2D[gMaxSpecialHR + 1];
    //高级马匹贴B图女性
    [NonSerialized]
    public static Texture2D[] TexPT_icon_horse_female = new Texture2D[gMaxSpecialHR + 1];
    //王座等级图标
    [NonSerialized]
    public static Texture2D[] TexPT_Cup = new Texture2D[14];
    /// <summary>
    /// 马匹状态的标识
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexPT_horse_condition = new Texture2D[6];
    /// <summary>
    /// Five slots, matching TexHS_btn_training_injection.
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexPT_login_item_injection = new Texture2D[5];
    /// <summary>
    /// 点击时的水波效果
    /// </summary>
    [NonSerialized]
    public static Texture2D[] TexPT_touch_ripple = new Texture2D[6];
    //更换育马小姐编号
    [NonSerialized]
    public static int gGirlNo = 1;
    //临时变量
    [NonSerialized]
    public static string gTempStr = "";
    //消息最后一次更新时间
    [NonSerialized]
    public static string gMsgUpdateTime = "";
    //消息内容
    [NonSerialized]
    public static Array gMsgText = new Array();
    //消息发送者姓名
    [NonSerialized]
    public static Array gMsgUSRName = new Array();
    /// <summary>
    /// Title list, which starts empty. The per-row detail lists below it describe content row by
    /// row.
    /// </summary>
    [NonSerialized]
    public static Array gTitleArr = new Array();
    //贴图名称
    [NonSerialized]
    public static Array gTexArr = new Array();
    //每行内容文字
    [NonSerialized]
    public static Array gDetailDescArr = new Array();
    //每行内容文字类型
    [NonSerialized]
    public static Array gDetailDescTypeArr = new Array();
    //每行内容文字色码
    [NonSerialized]
    public static Array gDetailDescColorArr = new Array();
    //每行内容文字排列方式
    [NonSerialized]
    public static Array gDetailDescAlignmentArr = new Array();
    //每行内容贴图名称
    [NonSerialized]
    public static Array gDetailTexArr = new Array();
    //每行内容贴图宽度
    [NonSerialized]
    public static Array gDetailTexWidthArr = new Array();
    //每行内容贴图高度
    [NonSerialized]
    public static Array gDetailTexHeightArr = new Array();
    /// <summary>
    /// Header width and left lists.
    /// </summary>
    [NonSerialized]
    public static Array gHeaderWidth = new Array();
    [NonSerialized]
    public static Array gHeaderLeft = new Array();
    /// <summary>
    /// Header texture size lists.
    /// </summary>
    [NonSerialized]
    public static Array gHeaderTexWidth = new Array();
    [NonSerialized]
    public static Array gHeaderTexHeight = new Array();
    /// <summary>
    /// Header alignment list.
    /// </summary>
    [NonSerialized]
    public static Array gHeaderAlignment = new Array();
    /// <summary>
    /// Three floats, zero at start. They sit beside the left and top int arrays, which also have
    /// three slots each.
    /// </summary>
    [NonSerialized]
    public static float[] gWaterCurInterval = new float[3];
    /// <summary>
    /// Three int left positions.
    /// </summary>
    [NonSerialized]
    public static int[] gWaterCurLeft = new int[3];
    /// <summary>
    /// Three int top positions.
    /// </summary>
    [NonSerialized]
    public static int[] gWaterCurTop = new int[3];
}
