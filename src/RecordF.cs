/*
 * Holds the state of a Unity record screen component. Each instance has click rectangles with
 * matching pressed flags, textures, scroll views and paging values. Static counters and credit and
 * coin amounts are shared by every instance. Because the class is a Serializable MonoBehaviour,
 * Unity saves its public instance fields with the scene or prefab, and values set in the Inspector
 * replace the initializers written here. The static fields are not saved and start from their
 * defaults each run.
 */
using System;
using UnityEngine;

[System.Serializable]
public partial class RecordF : MonoBehaviour {

    public Vector2 lPressPos;
    public bool isPress;
    public int lRecordScreen;

    /// <summary>
    /// These are static, so one value is shared by every RecordF instance, and they start false
    /// because Unity does not serialize static fields.
    /// </summary>
    [System.NonSerialized] public static bool gAutoLoad;
    [System.NonSerialized] public static bool gShowHistory;

    /// <summary>
    /// One rectangle per clickable area. Each has a bool with the same suffix in the lMD group
    /// below, except ButPressReload, which has none.
    /// </summary>
    public Rect ButBack;
    public Rect ButUserRecord;
    public Rect ButHorseRecord;
    public Rect ButUserGroupRecord;
    public Rect ButBet;
    public Rect ButPage;
    public Rect ButHistory;
    public Rect ButNoofTop;
    public Rect ButHelp;
    public Rect ButPressReload;

    public Rect ButUserG1Champ;
    public Rect ButUserG2Champ;
    public Rect ButUserChamp;
    public Rect ButUserTopTrainerCur;
    public Rect ButUserTopTrainerPrev;
    public Rect ButUserNoofG1;
    public Rect ButUserFullWin;

    public Rect ButHorseChamp;
    public Rect ButHorseTopHorseCur;
    public Rect ButHorseTopHorsePrev;
    public Rect ButHorseRaceSeries;

    public Rect ButGroupG1Champ;
    public Rect ButGroupChamp;
    public Rect ButGroupTopGroup;
    public Rect ButGroupTopGroupCur;
    public Rect ButGroupTopGroupPrev;
    public Rect ButGroupNoofG1;

    public Rect ButUserBet;
    public Rect ButUserAccBet;
    public Rect ButCurBet;
    
    public Rect ButCoinChamp;
    public Rect ButCoinChampNo;

    /// <summary>
    /// These lengths match lMDAddFriend and lMDSeriesNo (101 and 10), so an index that is valid in
    /// one array is valid in its partner. With 101 slots, indices 0 to 100 are usable. An array
    /// length Unity has serialized for the component replaces the size set here.
    /// </summary>
    public Rect[] ButAddFriend = new Rect[101];
    public Rect[] ButSeriesNo = new Rect[10];

    public bool lMDBack;
    public bool lMDUserRecord;
    public bool lMDHorseRecord;
    public bool lMDUserGroupRecord;
    public bool lMDBet;
    public bool lMDPage;
    public bool lMDHistory;
    public bool lMDNoofTop;
    public bool lMDHelp;    

    public bool lMDUserG1Champ;
    public bool lMDUserG2Champ;
    /// <summary>
    /// lMDUserG1ChampX2 here and lMDGroupG1ChampX2 below are the only flags with no Rect of the
    /// same name.
    /// </summary>
    public bool lMDUserG1ChampX2;
    public bool lMDUserChamp;
    public bool lMDUserTopTrainerCur;
    public bool lMDUserTopTrainerPrev;
    public bool lMDUserNoofG1;
    public bool lMDUserFullWin;    

    public bool lMDHorseChamp;
    public bool lMDHorseTopHorseCur;
    public bool lMDHorseTopHorsePrev;
    public bool lMDHorseRaceSeries;

    public bool lMDGroupG1Champ;
    public bool lMDGroupG1ChampX2;
    public bool lMDGroupChamp;
    public bool lMDGroupTopGroup;
    public bool lMDGroupTopGroupCur;
    public bool lMDGroupTopGroupPrev;
    public bool lMDGroupNoofG1;

    public bool lMDUserBet;
    public bool lMDUserAccBet;
    public bool lMDCurBet;

    public bool lMDCoinChamp;
    public bool lMDCoinChampNo;

    public bool[] lMDAddFriend = new bool[101];
    public bool[] lMDSeriesNo = new bool[10];

	public Texture2D TexPT_BG;
    public Texture2D TexMA_btn_palyer_data;
    public Texture2D TexRD_all_win_bar_middle;
    public Texture2D TexRD_all_win_box;
    public Texture2D TexRD_btn_Racgroup;
    public Texture2D TexRD_btn_img_magnifier;
    public Texture2D TexRA_btn_bet;
    public Texture2D TexPT_btn_organization;
    public Texture2D TexPT_btn_horse_data;
    /// <summary>
    /// Ten entries, the same length as ButSeriesNo and lMDSeriesNo, so one index can address all
    /// three.
    /// </summary>
    public Texture[] TexRC_timetable_serial = new Texture[10];
    public Texture2D TexRD_bar_golden;
    public Texture2D TexRD_btn_history;
    public Texture2D TexRD_btn_history_cup;
    public Texture2D TexRD_GI_grand_prix_btn;
    public Texture2D TexRD_bar_new_tag;
    public Texture2D TexRD_type_jackpot_102x60;
    public Texture2D TexBE_bet_bar_4_tick;
    public Texture2D TexRD_GI_grand_prix_box;
    public Texture2D TexRD_GI_grand_prix_box_blue;
    public Texture2D TexRD_GI_grand_prix_box_blue_4;
    public Texture2D TexRD_GI_grand_prix_box_green;

    /// <summary>
    /// Each scroll view pairs a position, a content Rect and a display Rect. Here the content is
    /// 1010 wide against a 1030-wide display, leaving 20 pixels spare, so only vertical scrolling
    /// comes into play.
    /// </summary>
    public Vector2 lRecordScrollPos = Vector2.zero;
    public Rect lRecordScrollArea = new Rect(0, 0, 1010, 600);
    public Rect lRecordScrollDispArea = new Rect(80, 130, 1030, 544);

    public Vector2 lRecordDetailScrollPos = Vector2.zero;
    /// <summary>
    /// The content height is 110*5+50 = 600, the same as lRecordScrollArea. The display is 484
    /// high, so 116 pixels can scroll.
    /// </summary>
    public Rect lRecordDetailScrollArea = new Rect(0, 0, 1010, 110*5+50);
    public Rect lRecordDetailScrollDispArea = new Rect(80, 190, 1030, 484);

    public int lFullWinCount;
    public int lNoofFullWin;
    /// <summary>
    /// The length is RaceF.gNoofRaceList+1, so indices 0 through RaceF.gNoofRaceList are all in
    /// range. The size is fixed when the instance is created, unless serialized data replaces it.
    /// </summary>
    public bool[] lFullWinArr = new bool[RaceF.gNoofRaceList+1];

    public Vector2 lFullWinScrollPos = Vector2.zero;
    /// <summary>
    /// The content is 2100 high against a 418-high display, leaving 1682 pixels of vertical travel.
    /// </summary>
    public Rect lFullWinScrollArea = new Rect(0, 0, 810, 2100);
    public Rect lFullWinScrollDispArea = new Rect(30, 150, 831, 418);

    public Vector2 lSeriesScrollPos = Vector2.zero;
    /// <summary>
    /// A content height of 0 is below the 478-pixel display height, so a scroll view built from
    /// these Rects as they start has nothing to scroll.
    /// </summary>
    public Rect lSeriesScrollArea = new Rect(0, 0, 810, 0);
    public Rect lSeriesScrollDispArea = new Rect(30, 88, 831, 478);

    public bool lAddFriendFunc;
    public bool lAddGiftFunc;

    /// <summary>
    /// Paging starts at 1, and both values start at 1, which is a single page. lCurRacGroup below
    /// likewise starts at 1 rather than 0.
    /// </summary>
    public int lCurPage = 1;
    public int lMaxPage = 1;

    public bool lHistory;
    public bool lNoofTop;
    public bool lConfirmAddFriend;
    public int lCurRacGroup = 1;

    /// <summary>
    /// These statics are shared by all instances, are not saved with the component and start at 0
    /// each run. Counts are split between int and Int64 fields, so a value held in an Int64 field
    /// can exceed int range and needs an explicit cast to be stored in an int one.
    /// </summary>
    [System.NonSerialized] public static int gRecordUserNoofG1_Start;
    [System.NonSerialized] public static Int64 gRecordUserNoofG1_RefreshCount;
    [System.NonSerialized] public static int gRecordUserG1Champ_Start;
    [System.NonSerialized] public static int gRecordUserG1Champ_RefreshRacNo;
    [System.NonSerialized] public static int gRecordUserG1ChampHistory_Start;
    [System.NonSerialized] public static int gRecordUserG2Champ_Start;
    [System.NonSerialized] public static int gRecordUserG2Champ_RefreshRacNo;
    [System.NonSerialized] public static int gRecordUserG2ChampHistory_Start;
    [System.NonSerialized] public static Int64 gRecordUserTopTrainer_RefreshCount;
    [System.NonSerialized] public static int gRecordGroupNoofG1_Start;
    [System.NonSerialized] public static Int64 gRecordGroupNoofG1_RefreshCount;
    [System.NonSerialized] public static int gRecordUserTopTrainerCur_RefreshRacNo;
    [System.NonSerialized] public static Int64 gRecordUserTopTrainerPrev_RefreshCount;
    [System.NonSerialized] public static Int64 gRecordUserNoofTopTrainer_RefreshCount;

    [System.NonSerialized] public static int gRecordHorseChamp_Start;
    [System.NonSerialized] public static int gRecordHorseChamp_RefreshRacNo;
    [System.NonSerialized] public static int gRecordHorseChampHistory_Start;
    [System.NonSerialized] public static Int64 gRecordHorseTopHorse_RefreshCount;
    [System.NonSerialized] public static int gRecordHorseTopHorseCur_RefreshRacNo;
    [System.NonSerialized] public static Int64 gRecordHorseTopHorsePrev_RefreshCount;
    [System.NonSerialized] public static Int64 gRecordHorseNoofTopHorse_RefreshCount;

    [System.NonSerialized] public static int gRecordGroupG1Champ_Start;
    [System.NonSerialized] public static int gRecordGroupG1Champ_RefreshRacNo;
    [System.NonSerialized] public static int gRecordGroupG1ChampHistory_Start;
    [System.NonSerialized] public static int gRecordGroupChamp_Start;
    [System.NonSerialized] public static int gRecordGroupChamp_RefreshRacNo;
    [System.NonSerialized] public static int gRecordGroupChampHistory_Start;
    [System.NonSerialized] public static Int64 gRecordGroupTopGroup_RefreshCount;
    [System.NonSerialized] public static int gRecordGroupTopGroupCur_RefreshRacNo;
    [System.NonSerialized] public static Int64 gRecordGroupTopGroupPrev_RefreshCount;

    [System.NonSerialized] public static Int64 gRecordUserFullWin_RefreshCount;
    [System.NonSerialized] public static int gRecordCurBet_RefreshRacNo;

    /// <summary>
    /// Five pairs follow: three for trainers, one for horses and one for groups. Each pair holds an
    /// Int64 credits amount and an int coin amount.
    /// </summary>
    [System.NonSerialized] public static Int64 gTopTrainerCredits;
    [System.NonSerialized] public static int gTopTrainerCoin;

    [System.NonSerialized] public static Int64 gTopTrainerCredits2;
    [System.NonSerialized] public static int gTopTrainerCoin2;

    [System.NonSerialized] public static Int64 gTopTrainerCredits3;
    [System.NonSerialized] public static int gTopTrainerCoin3;

    [System.NonSerialized] public static Int64 gTopHorseCredits;
    [System.NonSerialized] public static int gTopHorseCoin;

    [System.NonSerialized] public static Int64 gTopGroupCredits;
    [System.NonSerialized] public static int gTopGroupCoin;
}
