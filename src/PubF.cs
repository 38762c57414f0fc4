/*
 * Holds shared game state as public static fields on a MonoBehaviour: integer and long counters,
 * float timers and ratios, flags, three screen rectangles, one DateTime and a long run of
 * Texture2D references. There are no methods, so any script reads and writes these values straight
 * through the class name, with no PubF instance needed and no checks or ordering imposed. None of
 * the fields has an initializer, so each starts at its type default until something assigns it.
 * Because the fields belong to the type and not to a GameObject, their values stay the same when
 * scenes change.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public partial class PubF : MonoBehaviour
{
	/// <summary>
	/// Every field below is public, static and marked NonSerialized, and none has an initializer.
	/// Each therefore starts at its type default: 0 for int and long, 0f for float, false for bool,
	/// null for Texture2D, an all-zero Rect, and default(DateTime). Static storage means one value
	/// per type, shared by every PubF component and read as PubF.gDeviceType.
	/// </summary>
	[System.NonSerialized]
	public static int gDeviceType;
	[System.NonSerialized]
	public static int gLang;
	/// <summary>
	/// Stored as a plain int with no range check, so any value written here, negative ones
	/// included, is kept as is.
	/// </summary>
	[System.NonSerialized]
	public static int gDisplaySize;
	/// <summary>
	/// The only bool near the top of the class; it starts false.
	/// </summary>
	[System.NonSerialized]
	public static bool gNewSave;
	/// <summary>
	/// As a float, a running total here loses resolution as it grows. Past 65,536 the gap between
	/// neighbouring float values is 0.0078125, so adding a 0.016 step rounds to a multiple of that
	/// gap instead of adding it exactly.
	/// </summary>
	[System.NonSerialized]
	public static float gTimeElapsed;
	[System.NonSerialized]
	public static float gFPS;
	/// <summary>
	/// Whole seconds as an int, starting at 0 until set.
	/// </summary>
	[System.NonSerialized]
	public static int gRaceRemindSec;
	/// <summary>
	/// These four Rects start as (0, 0, 0, 0). A zero-size Rect contains no point, because
	/// Rect.Contains needs x &gt;= xMin and x &lt; xMax, and both cannot hold when xMin equals
	/// xMax. A hit test against one of them fails until real bounds are assigned.
	/// </summary>
	[System.NonSerialized]
	public static Rect ButAddActionPoint;
	[System.NonSerialized]
	public static Rect ButAddCredits;
	[System.NonSerialized]
	public static Rect ButAddCoin;
	[System.NonSerialized]
	public static Rect ButWater;
	/// <summary>
	/// A long gives a 64-bit signed range, up to 9,223,372,036,854,775,807, so the value is not cut
	/// down to int's 2,147,483,647.
	/// </summary>
	[System.NonSerialized]
	public static long gUserID;
	/// <summary>
	/// This field and the ones after it are ints, not bools, so each can hold more than two states.
	/// An unset field reads 0.
	/// </summary>
	[System.NonSerialized]
	public static int gNewUser;
	[System.NonSerialized]
	public static int gUserLoginGift;
	[System.NonSerialized]
	public static int gHaveDailyBonus;
	[System.NonSerialized]
	public static int gUserVIP;
	[System.NonSerialized]
	public static int gUserLevel;
	[System.NonSerialized]
	public static int gUserLevelPer;
	/// <summary>
	/// Starts at default(DateTime), which equals DateTime.MinValue. Subtracting any positive
	/// TimeSpan from that value throws ArgumentOutOfRangeException. Comparing it with the current
	/// time gives a span of many centuries, not a short interval.
	/// </summary>
	[System.NonSerialized]
	public static System.DateTime gRestartTime;
	/// <summary>
	/// gCredits and gCoin are long, while gSpecialPoint just below is int. Mixing them in
	/// arithmetic widens the int to long automatically, but storing a long result back into an int
	/// field needs an explicit cast that drops the high bits.
	/// </summary>
	[System.NonSerialized]
	public static long gCredits;
	[System.NonSerialized]
	public static long gCoin;
	[System.NonSerialized]
	public static int gSpecialPoint;
	/// <summary>
	/// gActionCount is long but gMaxActionPoint is int. Comparing them widens the int, so the
	/// comparison is exact for every int value.
	/// </summary>
	[System.NonSerialized]
	public static long gActionCount;
	[System.NonSerialized]
	public static int gActionRacNo;
	[System.NonSerialized]
	public static int gMaxActionPoint;
	/// <summary>
	/// Each count and its maximum below (gHorse/gMaxHorse, gRanchHorse/gMaxRanchHorse,
	/// gBornHorse/gMaxBornHorse) are separate fields. Nothing in the class stops the count from
	/// going above its maximum.
	/// </summary>
	[System.NonSerialized]
	public static int gHorse;
	[System.NonSerialized]
	public static int gMaxHorse;
	/// <summary>
	/// A float, not an int, so fractional values are stored; it starts at 0f.
	/// </summary>
	[System.NonSerialized]
	public static float gNoofWeek;
	[System.NonSerialized]
	public static int gExpiredRace;
	[System.NonSerialized]
	public static int gRanchHorse;
	[System.NonSerialized]
	public static int gMaxRanchHorse;
	[System.NonSerialized]
	public static int gBornHorse;
	[System.NonSerialized]
	public static int gMaxBornHorse;
	/// <summary>
	/// A float holds whole numbers exactly only up to 16,777,216. Above that, neighbouring values
	/// are 2 or more apart, and cents are lost well before that point: at 100,000.01 the nearest
	/// float is about 100,000.0078.
	/// </summary>
	[System.NonSerialized]
	public static float gUserPayAmount;
	/// <summary>
	/// Three groups of four ints follow: a style field and three colour fields (suffixes 0, 1, 2)
	/// for each of body, sleeve and cap, twelve fields in all. Being separate scalars, a full set
	/// is copied or reset one field at a time.
	/// </summary>
	[System.NonSerialized]
	public static int gBodyStyle;
	[System.NonSerialized]
	public static int gBodyColour0;
	[System.NonSerialized]
	public static int gBodyColour1;
	[System.NonSerialized]
	public static int gBodyColour2;
	[System.NonSerialized]
	public static int gSleeveStyle;
	[System.NonSerialized]
	public static int gSleeveColour0;
	[System.NonSerialized]
	public static int gSleeveColour1;
	[System.NonSerialized]
	public static int gSleeveColour2;
	[System.NonSerialized]
	public static int gCapStyle;
	[System.NonSerialized]
	public static int gCapColour0;
	[System.NonSerialized]
	public static int gCapColour1;
	[System.NonSerialized]
	public static int gCapColour2;
	/// <summary>
	/// Five independent int fields whose suffixes are not consecutive (1, then 15 to 18). They
	/// share no array, so code cannot loop over them by index.
	/// </summary>
	[System.NonSerialized]
	public static int gUserFood1;
	[System.NonSerialized]
	public static int gUserFood15;
	[System.NonSerialized]
	public static int gUserFood16;
	[System.NonSerialized]
	public static int gUserFood17;
	[System.NonSerialized]
	public static int gUserFood18;
	[System.NonSerialized]
	public static int gUserJockeyCoupon;
	/// <summary>
	/// Eight int fields from here to gNewGroupMail, each 0 until set. As ints rather than bools,
	/// each can hold a count as well as a yes/no state.
	/// </summary>
	[System.NonSerialized]
	public static int gGroupAction;
	[System.NonSerialized]
	public static int gGroupMsg;
	[System.NonSerialized]
	public static int gFriendRequest;
	[System.NonSerialized]
	public static int gNewGift;
	[System.NonSerialized]
	public static int gNewHorse;
	[System.NonSerialized]
	public static int gNewMail;
	[System.NonSerialized]
	public static int gNewUserMail;
	[System.NonSerialized]
	public static int gNewGroupMail;
	[System.NonSerialized]
	public static int gFirstHorse;
	[System.NonSerialized]
	public static int gFirstItem;
	/// <summary>
	/// Names are kept as written. Two are int and gUSR_CoinChamp_Count is long, so that counter has
	/// the 64-bit range.
	/// </summary>
	[System.NonSerialized]
	public static int gUSR_PKS_No;
	[System.NonSerialized]
	public static int gUSR_PAS_Item;
	[System.NonSerialized]
	public static long gUSR_CoinChamp_Count;
	[System.NonSerialized]
	public static int gUserSetPassword;
	[System.NonSerialized]
	public static int gFirstPay;
	[System.NonSerialized]
	public static int gFBShare;
	[System.NonSerialized]
	public static int gAdvView;
	/// <summary>
	/// A long counter followed by two int counters. Adding the ints into it widens them, with no
	/// overflow below the long limit.
	/// </summary>
	[System.NonSerialized]
	public static long gEventRacCount;
	[System.NonSerialized]
	public static int gEventCount1;
	[System.NonSerialized]
	public static int gEventCount2;
	/// <summary>
	/// The _Detail bools pair with the int of the same stem, gBuyHorseEvents here and
	/// gPaymentHorseEvents below. They are separate fields with no link between them, so setting
	/// one leaves the other unchanged.
	/// </summary>
	[System.NonSerialized]
	public static int gBuyHorseEvents;
	[System.NonSerialized]
	public static bool gBuyHorseEvents_Detail;
	[System.NonSerialized]
	public static int gInAppEvents;
	[System.NonSerialized]
	public static int gPaymentHorseEvents;
	[System.NonSerialized]
	public static bool gPaymentHorseEvents_Detail;
	[System.NonSerialized]
	public static int gDailyOneHorse;
	[System.NonSerialized]
	public static int gRAWHorse;
	/// <summary>
	/// gEVE_Series_No, gEVE_Series_HHC_Grade and gEVE_Series_HHC_Born each appear twice, with
	/// suffixes 1 and 2, giving two parallel triples. They are plain ints, so keeping one triple
	/// consistent is up to whatever writes it.
	/// </summary>
	[System.NonSerialized]
	public static int gEVE_BetAmt;
	[System.NonSerialized]
	public static int gEVE_DoublePrize;
	[System.NonSerialized]
	public static int gEVE_DoubleItem;
	[System.NonSerialized]
	public static int gEVE_Series;
	[System.NonSerialized]
	public static int gEVE_Series_No1;
	[System.NonSerialized]
	public static int gEVE_Series_HHC_Grade1;
	[System.NonSerialized]
	public static int gEVE_Series_HHC_Born1;
	[System.NonSerialized]
	public static int gEVE_Series_No2;
	[System.NonSerialized]
	public static int gEVE_Series_HHC_Grade2;
	[System.NonSerialized]
	public static int gEVE_Series_HHC_Born2;
	/// <summary>
	/// Three long markers, one each for Sys, User and Group. Being long, they keep counting far
	/// past int's limit of 2,147,483,647.
	/// </summary>
	[System.NonSerialized]
	public static long gLastMailSysNo;
	[System.NonSerialized]
	public static long gLastMailUserNo;
	[System.NonSerialized]
	public static long gLastMailGroupNo;
	[System.NonSerialized]
	public static int gUserFriend;
	[System.NonSerialized]
	public static int gUserAddFriend;
	/// <summary>
	/// The gUser* totals from here are long, while the gCur* fields further down are int. Assigning
	/// a gUser* value to a gCur* field needs a cast that keeps only the low 32 bits; for example,
	/// 4,294,967,297 becomes 1.
	/// </summary>
	[System.NonSerialized]
	public static long gUserRecordRank;
	[System.NonSerialized]
	public static long gUserNoofRace;
	[System.NonSerialized]
	public static long gUserINT;
	[System.NonSerialized]
	public static long gUserG1;
	[System.NonSerialized]
	public static long gUserG2;
	[System.NonSerialized]
	public static long gUserG3;
	[System.NonSerialized]
	public static long gUserFirst;
	[System.NonSerialized]
	public static long gUserSecond;
	[System.NonSerialized]
	public static long gUserThird;
	[System.NonSerialized]
	public static long gUserFourth;
	[System.NonSerialized]
	public static long gUserLost;
	/// <summary>
	/// Ten int counters that mirror part of the long gUser* set above. Adding one of them into its
	/// long counterpart widens it without loss.
	/// </summary>
	[System.NonSerialized]
	public static int gCurUserPoint;
	[System.NonSerialized]
	public static int gCurUserINT;
	[System.NonSerialized]
	public static int gCurUserG1;
	[System.NonSerialized]
	public static int gCurUserG2;
	[System.NonSerialized]
	public static int gCurUserG3;
	[System.NonSerialized]
	public static int gCurUserFirst;
	[System.NonSerialized]
	public static int gCurUserSecond;
	[System.NonSerialized]
	public static int gCurUserThird;
	[System.NonSerialized]
	public static int gCurUserFourth;
	[System.NonSerialized]
	public static int gCurUserLost;
	/// <summary>
	/// Four long counters with suffixes none, 2, 3 and 4; the first one has no "1".
	/// </summary>
	[System.NonSerialized]
	public static long gUserNoofFullWin;
	[System.NonSerialized]
	public static long gUserNoofFullWin2;
	[System.NonSerialized]
	public static long gUserNoofFullWin3;
	[System.NonSerialized]
	public static long gUserNoofFullWin4;
	/// <summary>
	/// Five long counters (Full, INT, G1, G2, G3). As fields they are unrelated to the win counters
	/// above.
	/// </summary>
	[System.NonSerialized]
	public static long gUserCupFull;
	[System.NonSerialized]
	public static long gUserCupINT;
	[System.NonSerialized]
	public static long gUserCupG1;
	[System.NonSerialized]
	public static long gUserCupG2;
	[System.NonSerialized]
	public static long gUserCupG3;
	[System.NonSerialized]
	public static int gUserNoofTopTrainer;
	[System.NonSerialized]
	public static int gUserNoofTopHorse;
	/// <summary>
	/// These group identifiers are int, while gGRPID below is long. Copying gGRPID into one of them
	/// needs a cast and truncates values above int range.
	/// </summary>
	[System.NonSerialized]
	public static int gUSR_Champ_GRP_ID;
	[System.NonSerialized]
	public static int gUSR_ChampG1_GRP_ID;
	[System.NonSerialized]
	public static int gUserWorldFinishRace;
	[System.NonSerialized]
	public static int gUserNoofReceiveHorse;
	[System.NonSerialized]
	public static int gUserNoofRacingResult;
	[System.NonSerialized]
	public static int gUserNoofBettingResult;
	[System.NonSerialized]
	public static long gGRPID;
	[System.NonSerialized]
	public static int gGRPPosition;
	[System.NonSerialized]
	public static long gGRPRecordRank;
	/// <summary>
	/// Each LastNo int pairs with a Connected bool (Ranch list, born horse list, horse info), and
	/// gUserGiftConnected stands alone. All start at 0 and false.
	/// </summary>
	[System.NonSerialized]
	public static int gRanchListLastNo;
	[System.NonSerialized]
	public static bool gRanchListConnected;
	[System.NonSerialized]
	public static int gBornHorseListLastNo;
	[System.NonSerialized]
	public static bool gBornHorseListConnected;
	[System.NonSerialized]
	public static int gHorseInfoLastNo;
	[System.NonSerialized]
	public static bool gHorseInfoConnected;
	[System.NonSerialized]
	public static int gRaceCardLastNo;
	/// <summary>
	/// gRaceCardSelectBak is a separate int next to gRaceCardLastNo, so writing one leaves the
	/// other unchanged.
	/// </summary>
	[System.NonSerialized]
	public static int gRaceCardSelectBak;
	[System.NonSerialized]
	public static bool gUserGiftConnected;
	/// <summary>
	/// Four int and eight float training values. The ratio floats start at 0f, so any product with
	/// one of them before it is assigned comes out 0.
	/// </summary>
	[System.NonSerialized]
	public static int gTrain_HORAge;
	[System.NonSerialized]
	public static int gTrain_HORWeight;
	[System.NonSerialized]
	public static int gTrain_HORAllowTrain;
	[System.NonSerialized]
	public static int gTrain_HORDistance;
	[System.NonSerialized]
	public static float gTrain_HORSpeedRatio;
	[System.NonSerialized]
	public static float gTrain_HORPowerRatio;
	[System.NonSerialized]
	public static float gTrain_HORStarting;
	[System.NonSerialized]
	public static float gTrain_HORTurnRound;
	[System.NonSerialized]
	public static float gTrain_HORControl;
	[System.NonSerialized]
	public static float gTrain_HORStartingRatio;
	[System.NonSerialized]
	public static float gTrain_HORTurnRoundRatio;
	[System.NonSerialized]
	public static float gTrain_HORControlRatio;
	/// <summary>
	/// These three indexes start at 0, which is also a valid first array index. An unset value
	/// therefore cannot be told apart from a real choice of element 0.
	/// </summary>
	[System.NonSerialized]
	public static int gHorseArrID;
	[System.NonSerialized]
	public static int gJockeyArrID;
	[System.NonSerialized]
	public static int gRaceListArrID;
	/// <summary>
	/// Plain int mode and bool flag with no locking; reads and writes are simple field accesses.
	/// </summary>
	[System.NonSerialized]
	public static int gControlMode;
	[System.NonSerialized]
	public static bool gSystemProcessing;
	/// <summary>
	/// From here on, almost every field is a Texture2D reference that stays null until assigned.
	/// UnityEngine.Object overrides ==, so a reference to a destroyed texture also compares equal
	/// to null.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_backButton2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_delete2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_Detail;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_email;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_help;
	[System.NonSerialized]
	public static Texture2D TexPT_Gift_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_Horse_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_User_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_UserGroup_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_Shirt_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_Jockey_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_qty1;
	[System.NonSerialized]
	public static Texture2D TexPT_qty2;
	[System.NonSerialized]
	public static Texture2D TexPT_qty3;
	[System.NonSerialized]
	public static Texture2D TexPT_GoToLinkButton;
	/// <summary>
	/// Three number-tag textures, a plain one and two variants with _race and _mating suffixes.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_number_horse_tag;
	[System.NonSerialized]
	public static Texture2D TexPT_number_horse_tag_race;
	[System.NonSerialized]
	public static Texture2D TexPT_number_horse_tag_mating;
	/// <summary>
	/// Star textures in small and big sizes, plus half-star versions with and without a _blue
	/// suffix.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_star;
	[System.NonSerialized]
	public static Texture2D TexPT_orangeStar;
	[System.NonSerialized]
	public static Texture2D TexBN_horse_star_mating_2;
	[System.NonSerialized]
	public static Texture2D TexBN_horse_star_mating_half_2;
	[System.NonSerialized]
	public static Texture2D TexBN_horse_star_mating_2_blue;
	[System.NonSerialized]
	public static Texture2D TexBN_horse_star_mating_half_2_blue;
	[System.NonSerialized]
	public static Texture2D TexPT_Bigstar;
	[System.NonSerialized]
	public static Texture2D TexPT_BigorangeStar;
	/// <summary>
	/// Grade icons followed by finishing-position icons. Each is its own field, so picking one from
	/// a value takes a branch, not an index.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_icon_GI;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_GII;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_GIII;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_GIint;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_First;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_Second;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_Third;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_Fourth;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_Lost;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_no;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_yes;
	[System.NonSerialized]
	public static Texture2D TexFB_btn_facebook;
	[System.NonSerialized]
	public static Texture2D TexLC_Connect;
	/// <summary>
	/// Top-bar textures: the base bar and three variants with suffixes coin, diamond and energy.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_bar_top;
	[System.NonSerialized]
	public static Texture2D TexPT_bar_top_coin;
	[System.NonSerialized]
	public static Texture2D TexPT_bar_top_diamond;
	[System.NonSerialized]
	public static Texture2D TexPT_bar_top_energy;
	[System.NonSerialized]
	public static Texture2D TexPT_digi_dot;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_male;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_female;
	[System.NonSerialized]
	public static Texture2D TexPT_rider_ticket;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_light_selecting;
	/// <summary>
	/// Four weather tag textures: one unsuffixed and three with suffixes 1 to 3.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_info_tag_weather;
	[System.NonSerialized]
	public static Texture2D TexPT_info_tag_weather_1;
	[System.NonSerialized]
	public static Texture2D TexPT_info_tag_weather_2;
	[System.NonSerialized]
	public static Texture2D TexPT_info_tag_weather_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_light;
	[System.NonSerialized]
	public static Texture2D TexPT_ActionPoint_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_Coin_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_Credits_icon;
	[System.NonSerialized]
	public static Texture2D TexMA_style_sign_bg;
	[System.NonSerialized]
	public static Texture2D TexMA_style_arrow1;
	[System.NonSerialized]
	public static Texture2D TexMA_arrow_down;
	[System.NonSerialized]
	public static Texture2D TexMA_arrow_up;
	[System.NonSerialized]
	public static Texture2D TexPT_timetable_serial_tag_selected;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_ticket;
	[System.NonSerialized]
	public static Texture2D TexTR_rider_ticket;
	[System.NonSerialized]
	public static Texture2D TexPT_icon_friend;
	[System.NonSerialized]
	public static Texture2D TexPT_friend_bar_icon_horse_king;
	[System.NonSerialized]
	public static Texture2D TexPT_friend_bar_icon_trainer;
	[System.NonSerialized]
	public static Texture2D TexPT_friend_bar_icon_organization;
	/// <summary>
	/// TexPT_FullWin and then four lettered tags, A to D.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_FullWin;
	[System.NonSerialized]
	public static Texture2D TexPT_tag_A;
	[System.NonSerialized]
	public static Texture2D TexPT_tag_B;
	[System.NonSerialized]
	public static Texture2D TexPT_tag_C;
	[System.NonSerialized]
	public static Texture2D TexPT_tag_D;
	/// <summary>
	/// Four login-bonus textures: a light, a button, a selecting-light button and a dark button.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexGF_login_bonus_get_light;
	[System.NonSerialized]
	public static Texture2D TexGF_login_bonus_lv_btn;
	[System.NonSerialized]
	public static Texture2D TexGF_login_bonus_lv_btn_selecting_light;
	[System.NonSerialized]
	public static Texture2D TexGF_login_bonus_lv_btn_dark;
	/// <summary>
	/// Six horse textures: shadow, three cloth colours and two body letters.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexHorse_Shadow;
	[System.NonSerialized]
	public static Texture2D TexHorse_WhiteCloth;
	[System.NonSerialized]
	public static Texture2D TexHorse_RedCloth;
	[System.NonSerialized]
	public static Texture2D TexHorse_BlueCloth;
	[System.NonSerialized]
	public static Texture2D TexHorse_BodyA;
	[System.NonSerialized]
	public static Texture2D TexHorse_BodyB;
	/// <summary>
	/// Ten digit glyph textures (0 to 9) followed by nine symbol textures. They are not an array,
	/// so drawing a number such as 42 means mapping each digit to its field by branching: 4 to
	/// TexPT_top_bar_no_4, then 2 to TexPT_top_bar_no_2.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_0;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_1;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_2;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_3;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_4;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_5;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_6;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_7;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_8;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_9;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_stroke;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_colon;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_m2;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_hyphen;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_full_stop;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_percent;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_x;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_comma;
	[System.NonSerialized]
	public static Texture2D TexPT_top_bar_no_plus;
	/// <summary>
	/// Three arrow textures for the BR prefix: a background, up and down.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexBR_arrow_bg;
	[System.NonSerialized]
	public static Texture2D TexBR_arrow_up;
	[System.NonSerialized]
	public static Texture2D TexBR_arrow_down;
	/// <summary>
	/// Speech-box pieces, in body, bottom, head and name groups with suffixes 1 to 3.
	/// TexPT_Box_Exit sits between the bottom and head groups.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D Texbox_speak_body_1;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_body_2;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_body_3;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_bottom_1;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_bottom_2;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_bottom_3;
	[System.NonSerialized]
	public static Texture2D TexPT_Box_Exit;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_head_1;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_head_2;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_head_3;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_name_1;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_name_2;
	[System.NonSerialized]
	public static Texture2D Texbox_speak_name_3;
	/// <summary>
	/// Detail-box textures with suffixes 4 to 8, then three highlight textures, a to c.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D Texbox_detail_4;
	[System.NonSerialized]
	public static Texture2D Texbox_detail_5;
	[System.NonSerialized]
	public static Texture2D Texbox_detail_6;
	[System.NonSerialized]
	public static Texture2D Texbox_detail_7;
	[System.NonSerialized]
	public static Texture2D Texbox_detail_8;
	[System.NonSerialized]
	public static Texture2D Texbox_highlight_a;
	[System.NonSerialized]
	public static Texture2D Texbox_highlight_b;
	[System.NonSerialized]
	public static Texture2D Texbox_highlight_c;
	/// <summary>
	/// Leather separator pieces: horizontal and vertical sets, each with suffixes 1 to 3.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D Texbox_leather_body_separate_1;
	[System.NonSerialized]
	public static Texture2D Texbox_leather_body_separate_2;
	[System.NonSerialized]
	public static Texture2D Texbox_leather_body_separate_3;
	[System.NonSerialized]
	public static Texture2D Texbox_leather_body_separate_vertical_1;
	[System.NonSerialized]
	public static Texture2D Texbox_leather_body_separate_vertical_2;
	[System.NonSerialized]
	public static Texture2D Texbox_leather_body_separate_vertical_3;
	/// <summary>
	/// Four directional button textures, then colour button sets. Each colour comes as three fields
	/// with suffixes 1 to 3.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_btn_up;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_down;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_left;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_right;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_green_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_green_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_green_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_red_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_red_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_red_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_blue_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_blue_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_blue_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_dark_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_dark_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_dark_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_orange_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_orange_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_orange_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_gold_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_gold_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_gold_3;
	/// <summary>
	/// Energy, credit and diamond icon sets. Each has suffixes 1 to 3 plus an unsuffixed field, and
	/// a _dark version appears further down.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_btn_energy_icon_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_energy_icon_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_energy_icon_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_energy_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_credit_icon_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_credit_icon_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_credit_icon_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_credit_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_diamond_icon_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_diamond_icon_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_diamond_icon_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_diamond_icon;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_icon_dark_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_icon_dark_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_icon_dark_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_gold_black_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_gold_black_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_gold_black_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_pink_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_pink_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_pink_3;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_credit_icon_dark;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_diamond_icon_dark;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_energy_icon_dark;
	/// <summary>
	/// Bet button textures in a, b, c triples, grouped by 2a, 3, 2 dark and 2 light. Three
	/// highlight button textures sit between the dark and light groups.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2a_btn_1a;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2a_btn_1b;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2a_btn_1c;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_3_btn_1a;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_3_btn_1b;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_3_btn_1c;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2_btn_1_dark_a;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2_btn_1_dark_b;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2_btn_1_dark_c;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_highlight_1;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_highlight_2;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_highlight_3;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2_btn_1_light_a;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2_btn_1_light_b;
	[System.NonSerialized]
	public static Texture2D TexBE_bet_2_btn_1_light_c;
	/// <summary>
	/// Twenty-one ability box textures: letters A to F with suffixes 1 to 3 (eighteen fields), then
	/// S, SS and a question-mark version.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_A1;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_A2;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_A3;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_B1;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_B2;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_B3;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_C1;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_C2;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_C3;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_D1;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_D2;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_D3;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_E1;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_E2;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_E3;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_F1;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_F2;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_F3;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_S;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_SS;
	[System.NonSerialized]
	public static Texture2D TexPT_box_ability_question;
	/// <summary>
	/// Four stamp textures, 1 to 4, followed by tick, list-button and max-tag textures.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexLC_memu_stamp_1;
	[System.NonSerialized]
	public static Texture2D TexLC_memu_stamp_2;
	[System.NonSerialized]
	public static Texture2D TexLC_memu_stamp_3;
	[System.NonSerialized]
	public static Texture2D TexLC_memu_stamp_4;
	[System.NonSerialized]
	public static Texture2D TexMA_menu_btn_tick;
	[System.NonSerialized]
	public static Texture2D TexMA_box_list_btn;
	[System.NonSerialized]
	public static Texture2D TexMA_tag_max;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_fb;
	[System.NonSerialized]
	public static Texture2D TexPT_btn_purchase_box;
	[System.NonSerialized]
	public static Texture2D TexPT_Dark_BG;
	[System.NonSerialized]
	public static Texture2D TexMA_box_leather_inside_separate;
	[System.NonSerialized]
	public static Texture2D TexMA_box_leather_inside_separate_2;
	/// <summary>
	/// Three login item textures, followed by leather background and button textures.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_login_item_beer;
	[System.NonSerialized]
	public static Texture2D TexPT_login_item_ginseng;
	[System.NonSerialized]
	public static Texture2D TexPT_login_item_vitamin;
	[System.NonSerialized]
	public static Texture2D TexMA_box_leather_bg;
	[System.NonSerialized]
	public static Texture2D TexMA_btn_no_w46_box_leather;
	/// <summary>
	/// Power bar textures: a set with suffixes 1 to 3 and a set of four with a _2 suffix.
	/// Texbox_4_body_2 sits between the two sets.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar_1;
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar_2;
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar_3;
	[System.NonSerialized]
	public static Texture2D Texbox_4_body_2;
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar1_2;
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar2_2;
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar3_2;
	[System.NonSerialized]
	public static Texture2D TexMA_table_power_bar4_2;
	/// <summary>
	/// Twelve login reward textures, one field per reward kind.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_coin;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_diamond;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_ganoderma;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_apple_vinegar;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_vitamin;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_recover_cure;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_calcium;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_electrolyte;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_amino_acid;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_teaser;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_rider_ticket;
	[System.NonSerialized]
	public static Texture2D TexMA_login_reward_horse;
	/// <summary>
	/// Four single textures: an add button, an x2 mark and two portrait-style images. Each is null
	/// until assigned like the rest.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D TexPT_bar_top_add_btn;
	[System.NonSerialized]
	public static Texture2D TexSH_x2;
	[System.NonSerialized]
	public static Texture2D TexMD_Girl;
	[System.NonSerialized]
	public static Texture2D TexFB_Photo;
	/// <summary>
	/// Twelve int item bonus fields, from Speed to CounterClock, each starting at 0. They are
	/// separate fields, so totalling or clearing them touches each one in turn.
	/// </summary>
	[System.NonSerialized]
	public static int gItemAddSpeed;
	[System.NonSerialized]
	public static int gItemAddPower;
	[System.NonSerialized]
	public static int gItemAddGreen;
	[System.NonSerialized]
	public static int gItemAddDirt;
	[System.NonSerialized]
	public static int gItemAddRain;
	[System.NonSerialized]
	public static int gItemAddStarting;
	[System.NonSerialized]
	public static int gItemAddTurnRound;
	[System.NonSerialized]
	public static int gItemAddControl;
	[System.NonSerialized]
	public static int gItemAddHeart;
	[System.NonSerialized]
	public static int gItemAddOblique;
	[System.NonSerialized]
	public static int gItemAddClockwise;
	[System.NonSerialized]
	public static int gItemAddCounterClock;
	/// <summary>
	/// gItemAddCredits is long, like gCredits, so adding one to the other stays in 64-bit
	/// arithmetic.
	/// </summary>
	[System.NonSerialized]
	public static long gItemAddCredits;
	/// <summary>
	/// gItemAddCoin is int while gCoin is long. In gCoin + gItemAddCoin the int is widened first,
	/// so the sum stays exact even when it passes 2,147,483,647.
	/// </summary>
	[System.NonSerialized]
	public static int gItemAddCoin;
	/// <summary>
	/// One float interval and three ints, two position values and a current number. All start at
	/// zero.
	/// </summary>
	[System.NonSerialized]
	public static float gWaterInterval;
	[System.NonSerialized]
	public static int gWaterLeft;
	[System.NonSerialized]
	public static int gWaterTop;
	[System.NonSerialized]
	public static int gWaterCurNo;
	/// <summary>
	/// A float interval that starts at 0f until assigned.
	/// </summary>
	[System.NonSerialized]
	public static float gLast5SoundInterval;
}
