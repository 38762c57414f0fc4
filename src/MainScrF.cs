using UnityEngine;
using System;

[System.Serializable]
public partial class MainScrF : MonoBehaviour {
	// Access from other script
	public static	int 				gMainScreen;				// Top Menu
	public static	bool				gUpdateStableCam;			// To update TopMenu's HorseStable camara.
	public Vector2						lPressPos;					// Touch horse position
	public bool							isPress;					//Check touch
	public	int							gSelectHorseInfo;			// Select Horse No to Training or Eat or ItemUpgrade
	public	static	int					gHorseDetailScreen;			// Horse Detail Screen
	public	bool						lTrainingProcess;
	public	int							lHorseItemScreen;			// Horse Upgrade Screen
	public	static	int					gTrainingNew_Train;			
	public	static	int					gTrainingNew_Eat;
	public	static	int					gTrainingNew_Hospital;
	public	static	bool				gTrainingNew_Hospital_Result;
	public	static	float				gCheckRaceandBetting;		// Interval of Checking Race or Betting Registration
	public	static	int					gHorseUpgradeItemNo;
	public	static	int					gTempMaskColorNo1;
	public	static	int					gTempMaskColorNo2;
	public	static	int					gTempLineColorNo;
	public	static	bool				gTrainingActionStart;
	// Race & Betting
	public	static	bool				gCheckBetting;		// Checking Betting or Not
	public	static	long				gBetRaceCount;		// RaceCount of Betting Registration
	public	static	int					gBetRaceNo;			// RaceNo of Betting Registration
	public	static	int					gBetSpecialPoint;	// Sepcial Key number
	public	static	long				gBetServerNo;		// Betting Count of Registration
	public	static	int					gBetResultNo1;		// Checking Betting Result
	public	static	int					gBetResultNo2; // Checking Betting Result
	public	static	int					gBetResultNo3; // Checking Betting Result
	public	static	float				gBetWinPay;
	public	static	float				gBetPlacePay1;
	public	static	float				gBetPlacePay2;
	public	static	float				gBetPlacePay3;
	public	static	float				gBetQPay;	
	public	static	float				gBetPQPay1;
	public	static	float				gBetPQPay2;
	public	static	float				gBetPQPay3;
	public	static	float				gBetTPay;
	public	static	int					gBetTierceOpen;
	public	static	int					gBetWinBet;
	public	static	int					gBetPlaceBet1;
	public	static	int					gBetPlaceBet2;
	public	static	int					gBetPlaceBet3;
	public	static	int					gBetQBet	;
	public	static	int					gBetPQBet1;
	public	static	int					gBetPQBet2;
	public	static	int					gBetPQBet3;
	public	static	int					gBetTBet ;
	//
	public	static	bool				gInitTraingObject; 		// Initialize Training Shirt
	public	static	bool				gInitTrainingShirt;		// Initialize Training Shirt
	public	static	int					gSelectOldHorseNo;		// Selete Old Horse No by[Breed] Button
	public	static	long				gSelectOldHorseID;		// Selete Old Horse ID by[Breed] Button
	public	static	int					gSelectOldHorseInfo;	// Selete Old Horse Info by[Breed] Button
	
	// Horse objects
	public	GameObject					ObjHorseHPmodel;		// 3D for Walking
	public	GameObject					ObjHorseHPmodel2;		// 3D for Uphill
	public	GameObject					ObjHorseHPmodel3;		// 3D for Swimming
	public	GameObject					ObjHorseHPmodelRanch;	// 3D for Stable and Ranch
	public	GameObject					ObjHorseRenderer;		// 3D for Walking
	public	GameObject					ObjHorseRenderer2;		// 3D for Uphill
	public	GameObject					ObjHorseRenderer3;		// 3D for Swimming
	public	GameObject					ObjHorseRanchRenderer;	// 3D for Stable and Ranch
	public	Animator[]					lStableHorseAnimator;
	public	Animator					lStableHorseRanchAnimator;

	// Horse number and name object
	public	GameObject[]				ObjHorseNo;
	public	GameObject[]				ObjHorseName; 

	// Walking Timing
	public	GameObject					gGateObject;			//Walking Timing	
	
	// Animation
	public int[]						gAnimatorActionNo;		//Stable, Ranch
	public int[]						gAnimatorNextActionNo;	//Stable, Ranch
	public int[]						gAnimatorPlay;
	public bool							gAnimatorTounch;		//Stable, Ranch

	// Stable Camfoucs
	public Vector3 [] 					lStableCamPos;
	public int 							lStableCamPrevFoucs;
	public int 							lStableCamFoucs;
	public Vector3						lStableTempCamPos;
	
	// MainScreen Rects. It has been set exactly as Header position. Header : [Header_Partitioner_Portrait_Stat/SV_btn_Reload_B]
	public Rect							ButStable 	= new Rect(0.013f, 0.2f, 0.046f, 0.1f);	
	/// <summary>
	/// The top-row buttons step 0.064 apart in x with the same width of 0.046. A new button in this
	/// row should keep that spacing so it lines up with the header art.
	/// </summary>
	public Rect							ButRun 		= new Rect(0.077f, 0.2f, 0.046f, 0.1f);
	public Rect							ButBuyHorse = new Rect(0.141f, 0.2f, 0.046f, 0.1f);
	public Rect							ButCup 		= new Rect(0.205f, 0.2f, 0.046f, 0.1f);
	public Rect							ButShop 	= new Rect(0.269f, 0.2f, 0.046f, 0.1f);	
	public Rect							ButChat 	= new Rect(0.333f, 0.2f, 0.046f, 0.1f);	
	public Rect							ButNews 	= new Rect(0.397f, 0.2f, 0.046f, 0.1f);
	// Horse detail rects
	public Rect							ButHorseDetail			= new Rect(0.013f, 0.56f, 0.11f, 0.09f);	
	public Rect							ButHorseDetailClose		= new Rect(0.884f, 0.567f, 0.083f, 0.087f);	
	public Rect							ButHorseTraining		= new Rect(0.346f, 0.44f, 0.123f, 0.077f);	
	public Rect							ButHorseEat				= new Rect(0.490f, 0.44f, 0.123f, 0.077f);	
	public Rect							ButHorseItem			= new Rect(0.633f, 0.44f, 0.123f, 0.077f);	
	public Rect							ButHorseRace			= new Rect(0.777f, 0.44f, 0.123f, 0.077f);	
	public Rect							ButHorseBorn			= new Rect(0.131f, 0.653f, 0.130f, 0.079f);	
	public Rect							ButHorseInfo			= new Rect(0.291f, 0.653f, 0.130f, 0.079f);	
	public Rect							ButHorseRecord			= new Rect(0.451f, 0.653f, 0.130f, 0.079f);	
	public Rect							ButHorseCup				= new Rect(0.611f, 0.653f, 0.130f, 0.079f);	
	public Rect							ButHorseRetire			= new Rect(0.695f, 0.783f, 0.110f, 0.077f);	
	//
	public Rect							ButMonthPass			= new Rect(0.652f, 0.1f, 0.132f, 0.083f);	
	public Rect							ButHorseList			= new Rect(0.813f, 0.323f, 0.146f, 0.083f);		
	public Rect							ButSmallEvents			= new Rect(0.813f, 0.44f, 0.146f, 0.083f);	
	/// <summary>
	/// The negative x is intended: this rect starts off the left edge, so only its right part can
	/// be touched.
	/// </summary>
	public Rect							ButHorseNameLeft		= new Rect(-0.05f, 0.773f, 0.080f, 0.139f);		
	public Rect							ButHorseNameRight		= new Rect(0.840f, 0.773f, 0.080f, 0.139f);	
	public Rect							ButBreed				= new Rect(0.041f, 0.335f, 0.047f, 0.122f);		
	//
	public Rect							ButTrainingClose		= new Rect(0.84f, 0.547f, 0.15f, 0.110f);
	//
	public Rect							ButRaceSeries			= new Rect(0.419f, 0.409f, 0.238f, 0.084f);
	public Rect							ButRaceStart			= new Rect(0.629f, 0.255f, 0.250f, 0.406f);
	public Rect							ButResultClose			= new Rect(0.35f, 0.6f, 0.3f, 0.147f);
	public Rect							ButBetResultRaceStart	= new Rect(0.355f, 0.565f, 0.287f, 0.147f);
	public Rect							ButBetResultClose		= new Rect(0.71f, 0.565f, 0.287f, 0.147f);
	//
	public	Rect						ButNews_News			= new Rect(0.023f, 0.265f, 0.170f, 0.263f);
	public	Rect						ButNews_Events			= new Rect(0.236f, 0.265f, 0.170f, 0.263f);
	public	Rect						ButNews_Mail			= new Rect(0.449f, 0.265f, 0.170f, 0.263f);
	public	Rect						ButNews_Gift			= new Rect(0.662f, 0.265f, 0.170f, 0.263f);
	public	Rect						ButNews_User			= new Rect(0.023f, 0.545f, 0.170f, 0.263f);
	public	Rect						ButNews_Friend			= new Rect(0.236f, 0.545f, 0.170f, 0.263f);
	public	Rect						ButNews_Group			= new Rect(0.449f, 0.545f, 0.170f, 0.263f);
	public	Rect						ButNews_Bag				= new Rect(0.662f, 0.545f, 0.170f, 0.263f);
	/// <summary>
	/// These four rects sit almost on top of the first row of News buttons (y 0.263 against 0.265).
	/// They can only work if they are shown on a different page from that row, otherwise two
	/// buttons would react to one touch.
	/// </summary>
	public	Rect						ButNews_Hospital		= new Rect(0.023f, 0.263f, 0.170f, 0.263f);
	public	Rect						ButNews_Setting			= new Rect(0.236f, 0.263f, 0.170f, 0.263f);
	public	Rect						ButNews_Help			= new Rect(0.449f, 0.263f, 0.170f, 0.263f);
	public	Rect						ButNews_LoginGift		= new Rect(0.662f, 0.263f, 0.170f, 0.263f);
	public	Rect						ButNews_Close			= new Rect(0.340f, 0.038f, 0.344f, 0.120f);
	//
	public	Rect						ButEvents1				= new Rect(0.118f, 0.438f, 0.344f, 0.358f);
	public	Rect						ButEvents2				= new Rect(0.330f, 0.438f, 0.344f, 0.358f);
	public	Rect						ButEvents3				= new Rect(0.542f, 0.438f, 0.344f, 0.358f);
	public	Rect						ButEventsClose			= new Rect(0.71f, 0.038f, 0.2f, 0.062f);
	public	Rect						ButCoinChamp			= new Rect(0.486f, 0.143f, 0.028f, 0.07f);
	
	// New Horse Shirt Object
	public	Rect[]						ButLineItem				= new Rect [10];
	public	Rect[]						ButMask1Item			= new Rect [10];
	public	Rect[]						ButMask2Item			= new Rect [10];
	//
	// New Horse Screen
	public	Rect						ButFirstBuyHorse		= new Rect(0.209f, 0.123f, 0.581f, 0.753f);	//	First Horse Buying Popup
	public	Rect						ButFirstBuyHorseClose	= new Rect(0.71f, 0.12f, 0.06f, 0.111f);
	public	Rect						ButFirstBuyHorseBuy		= new Rect(0.337f, 0.73f, 0.33f, 0.144f);
	//
	public	Rect						ButSecondBuyItem		= new Rect(0.209f, 0.123f, 0.581f, 0.529f);	//	Second Item Buying Popup
	public	Rect						ButSecondBuyItemClose	= new Rect(0.71f, 0.11f, 0.06f, 0.111f);
	public	Rect						ButSecondBuyItemBuy		= new Rect(0.337f, 0.57f, 0.33f, 0.144f);
	//
	public	Rect						ButNextMonth			= new Rect(0.01f, 0.149f, 0.33f, 0.151f);
	//
	public	Rect						ButSendPublicMsg		= new Rect(0.048f, 0.114f, 0.153f, 0.202f);
	//
	public	Rect[]						ButNewTrain_Train;											//	New Training Option
	public	Rect						ButNewTrain_Single		= new Rect(0.045f, 0.34f, 0.381f, 0.072f);	//	New Training Option
	public	Rect						ButNewTrain_Double		= new Rect(0.596f, 0.34f, 0.381f, 0.072f);	//	New Training Option
	public	Rect						ButNewTrain_Normal		= new Rect(0.045f, 0.43f, 0.381f, 0.072f);	//	New Training Option
	public	Rect						ButNewTrain_Hard		= new Rect(0.596f, 0.43f, 0.381f, 0.072f);	//	New Training Option
	public	Rect						ButNewTrain_Confirm		= new Rect(0.355f, 0.888f, 0.288f, 0.115f);	//	New Training Confirm
	public	Rect						ButNewTrain_Hints		= new Rect(0.085f, 0.809f, 0.165f, 0.204f);	//	New Training Hints
	//
	public	Rect[]						ButNewEat;													//	New Eating Option
	public	Rect						ButNewEat_Confirm		= new Rect(0.355f, 0.778f, 0.288f, 0.115f);	//	New Eating Option
	public	Rect						ButNewEat_Hints			= new Rect(0.085f, 0.67f, 0.165f, 0.368f);	//	New Eating Option
	//
	public	Rect[]						ButNewHospital;												// New Hospital Option
	public	Rect						ButNewHospital_Confirm	= new Rect(0.355f, 0.778f, 0.288f, 0.115f);	// New Hospital Option
	//
	public	Rect[]						ButSelectItem;			// New Horse Item
	public	Rect[]						ButSelectItemHA; // Height
	public	Rect[]						ButSelectItemHC; // Weight
	public	Rect[]						ButSelectItemHD; // MinDistance
	public	Rect[]						ButSelectItemHE; // MaxDistance
	public	Rect[]						ButSelectItemHF; // Speed
	public	Rect[]						ButSelectItemHG; // Power
	public	Rect[]						ButSelectItemHH; // Green
	public	Rect[]						ButSelectItemHI; // Dirt
	public	Rect[]						ButSelectItemHJ; // Rain
	public	Rect[]						ButSelectItemHK; // Starting
	public	Rect[]						ButSelectItemHL; // Turn Round
	// Horse Shirt Color Rect
	public	Rect						ButHorseRopeColour		= new Rect (0.433f, 0.546f, 0.094f, 0.086f);
	public	Rect						ButHorseFaceColour0		= new Rect (0.512f, 0.658f, 0.128f, 0.090f);
	public	Rect						ButHorseFaceColour1		= new Rect (0.668f, 0.658f, 0.128f, 0.090f);
	public	Rect						ButHorseFaceColour2		= new Rect (0.824f, 0.658f, 0.128f, 0.090f);
	/// <summary>
	/// Twelve colour slots. lMDShirtColour has no size here and must be given at least 12 entries
	/// for the two to be used together.
	/// </summary>
	public	Rect[]						ButShirtColour			= new Rect[12];
	public	bool[]						lMDShirtColour;
	
	//New Item Confirm Rect
	public	Rect						ButNewItem_Confirm		= new Rect(0.355f, 0.888f, 0.288f, 0.511f);
	public	bool						lMDNewItem_Confirm;
	
	// Select Race Type
	public	Rect						ButSelectRaceType		= new Rect 	(0.019f, 0.549f, 0.181f, 0.139f);
	public	Rect						ButWorldRace			= new Rect 	(0.446f, 0.236f, 0.504f, 0.639f);
	/// <summary>
	/// ButWorldRace and ButChampionRace use the same rectangle. Only one of them can be live on a
	/// given screen, or one tap would trigger both.
	/// </summary>
	public	Rect						ButChampionRace			= new Rect 	(0.446f, 0.236f, 0.504f, 0.639f);
	public	Rect						ButRegisterWorldRaceConfirm	= new Rect 	(0.289f, 0.782f, 0.397f, 0.108f);
	public	Rect						ButRegisterWorldRaceClose	= new Rect  (0.685f, 0.025f, 0.1f, 0.083f);
	public	Rect						ButTouchHorse			= new Rect 	(0.245f, 0.242f, 0.415f, 0.53f);
	
	// Main Screen Menu Display Var
	public	bool						lMDUserInfo;				//User information pop up
	public	bool						lMDStable;					//Stable						<ButStable>
	public	bool						lMDRun;						//Run							<ButRun>
	public	bool						lMDBuyHorse;				//Buy Horse						<ButBuyHorse>
	public	bool						lMDCup;						//Cup							<ButCup>
	public	bool						lMDShop;					//Shop(In-app Purchase)			<ButShop>
	public	bool						lMDChat;					//Chat							<ButChat>
	public	bool						lMDNews;					//Notice & Message, To use popup menu
	public	bool						lMDHelp;					//Help
	//
	public	bool						lMDHorseDetail;			  	//Horse detail pop up			<ButHorseDetail>
	public	bool						lMDHorseTraining;			//Horse Training				<bytHorseDetailType == 1>
	public	bool						lMDHorseEat;				//Horse Eat						<bytHorseDetailType == 2>
	public	bool						lMDHorseRace;				//Horse Race					<bytHorseDetailType == 3>
	public	bool						lMDHorseItem;				//Horse Item					<bytHorseDetailType == 4>
	public	bool						lMDMonthPass;				//Month Pass Time		<ButMonthPass>
	public	bool						lMDHorseList;				//Horse List			<ButHorseList>
	public	bool						lMDSmallEvents;				//Small Events			<ButSmallEvents>
	public	bool						lMDHorseNameLeft;			//Horse Left Button		<ButHorseNameLeft>
	public	bool						lMDHorseNameRight;			//Horse Right Button	<ButHorseNameRight>
	public	bool						lMDBreed;					//Breed					<ByHorseDetailType == 5>
	public	bool						lMDHorseInfo;				//Horse Info			<ByHorseDetailType == 6>
	public	bool						lMDHorseRecord;				//Horse Record			<ByHorseDetailType == 7>
	public	bool						lMDHorseCup;				//Horse Cup				<ByHorseDetailType == 8>
	public	bool						lMDHorseRetire;				//Horse Retire			<ByHorseDetailType == 9>
	public	bool						lMDHorseBorn;				//Horse Born			<ByHorseDetailType == 10>
	public	bool						lMDHorseTrainingSpecial1;	//special training 1
	//
	public	bool						lMDNews_News;				//News			<ButNews_News>
	public	bool						lMDNews_Events;				//Events		<ButNews_Events>
	public	bool						lMDNews_Mail;				//Mail			<ButNews_Mail>
	public	bool						lMDNews_Gift;				//Gift			<ButNews_Gift>
	public	bool						lMDNews_User;				//User			<ButNews_User>
	public	bool						lMDNews_Friend;				//Friend		<ButNews_Friend>
	public	bool						lMDNews_Group;				//Group			<ButNews_Group>
	public	bool						lMDNews_Bag;				//Bag			<ButNews_Bag>
	public	bool						lMDNews_Hospital;			//Hospital		<ButNews_Hospital>
	public	bool						lMDNews_LoginGift;			//LoginGift		<ButNews_LoginGift>
	public	bool						lMDNews_Setting;			//Setting		<ButNews_Setting>
	public	bool						lMDNews_Help;				//Help			<ButNews_Help>
	public	bool						lMDNews_Close;				//Close			<ButNews_Close>
	//
	public	bool						lMDNextMonth;				//Next Month Procecess <ButNextMonth>
	public	bool						lMDSendPublicMsg;			//Public Message Send	<ButSendPublicMsg>
	//
	public	bool[]						lMDNewTrain_Train;			//New Training Display	<ButNewTrain_Train>
	public	bool						lMDNewTrain_Single;			//New Training Display	<ButNewTrain_Single>
	public	bool						lMDNewTrain_Double;			//New Training Display	<ButNewTrain_Double>
	public	bool						lMDNewTrain_Normal;			//New Training Display	<ButNewTrain_Normal>
	public	bool						lMDNewTrain_Hard;			//New Training Display	<ButNewTrain_Hard>
	public	bool						lMDNewTrain_Confirm;		//New Training Display	<ButNewTrain_Confirm>
	public	bool						lMDNewTrain_Hints;			//New Training Display	<ButNewTrain_Hints>
	//
	public	bool[]						lMDNewEat;					//New Eating Option Menu	<ButNewEat>
	public	bool						lMDNewEat_Confirm;			//New Eating Confirm Button
	public	bool						lMDNewEat_Hints;			//New Eating Hints
	//
	public	bool[]						lMDNewHospital;				//New Hospital Option Menu	<ButNewHospital>
	public	bool						lMDNewHospital_Confirm;		//New Hospital Confirm Button
	public	bool						lMDNewHospital_Close;		//New Hospital Close Button
	//
	public	bool						lMDRaceSeries;				//Race Series rect
	public	bool						lMDRaceStart;				//Race Start rect
	public	bool						lMDBetResultRaceStart;		//Bet Result Race Start rect
	//
	public	bool						lMDEvents1;					//Event Screen Item1
	public	bool						lMDEvents2;					//Event Screen Item2
	public	bool						lMDEvents3;					//Event Screen Item3
	public	bool						lMDCoinChamp;				//Coin Champ Button
	//
	public	bool[]						lMDLineItem	 = new bool [10];//New Horse 
	public	bool[]						lMDMask1Item = new bool [10];//New Horse
	public	bool[]						lMDMask2Item = new bool [10];//New Horse
	//
	public	bool						lMDFirstBuyHorse;			//New Horse Screen
	public	bool						lMDFirstBuyHorseBuy;		//New Horse Screen
	//
	public	bool						lMDSecondBuyItem;			//New Item Screen
	public	bool						lMDSecondBuyItemBuy;		//New Item Screen
	//
	
	public	bool[]						lMDSelectItem;				//New Horse Item
	public	bool[]						lMDSelectItemHA;			//New Horse Item
	public	bool[]						lMDSelectItemHC;			//New Horse Item
	public	bool[]						lMDSelectItemHD;			//New Horse Item
	public	bool[]						lMDSelectItemHE;			//New Horse Item
	public	bool[]						lMDSelectItemHF;			//New Horse Item
	public	bool[]						lMDSelectItemHG;			//New Horse Item
	public	bool[]						lMDSelectItemHH;			//New Horse Item
	public	bool[]						lMDSelectItemHI;			//New Horse Item
	public	bool[]						lMDSelectItemHJ;			//New Horse Item
	public	bool[]						lMDSelectItemHK;			//New Horse Item
	public	bool[]						lMDSelectItemHL;			//New Horse Item
	
	public	bool						lMDHorseRopeColour;			//New Horse 
	public	bool						lMDHorseFaceColour0;		//New Horse 
	public	bool						lMDHorseFaceColour1;		//New Horse 
	public	bool						lMDHorseFaceColour2;		//New Horse
	//World Race Menu
	public	bool						lMDWorldRace;				//Select Race Category Screen
	public	bool						lMDChampionRace;			//Select Race Category Screen
	public	bool						lMDRegisterWorldRaceConfirm;//Select Race Category Screen
	
	// Main Screen Menu Buttonn Texture2D
	// Side Button
	public	Texture2D					TexMA_btn_palyer_data;		//Stable tex
	public	Texture2D					TexMA_btn_room;				//Running Green bg tex
	public	Texture2D					TexMA_btn_race;				//Race Race Blue barrier tex
	public	Texture2D					TexRH_btn_buy_horse;		//Buy Horse tex
	public	Texture2D					TexMA_btn_cup;				//Horse with golden tropy tex	
	public	Texture2D					TexMA_btn_notice;			//Shop tex
	public	Texture2D					TexMA_btn_in_app;			//In-app Purchase tex
	public	Texture2D					TexMA_btn_friend;			//Chat tex.
	public	Texture2D					TexPT_btn_organization;		//News, Event, Mail, Gift, User, Friend, Group, Goods, Hospital
	//Horse Bottom Title Button
	public	Texture2D					TexMA_horse_name_box_arrow_L;
	public	Texture2D					TexMA_horse_name_box_arrow_R;

	//
	public	Texture2D					TexUG_btn_edit;
	public	Texture2D					TexUG_btn_chat_room;
	public	Texture2D					TexPT_btn_item_list_pack;
	public	Texture2D					TexMA_btn_gift;
	public	Texture2D					TexMA_btn_mail;
	public	Texture2D					TexSH_btn_gift_login;
	public	Texture2D					TexMA_btn_setting;
	public	Texture2D					TexMA_btn_list;
	public	Texture2D					TexMA_btn_hospital;
	public	Texture2D					TexMA_btn_event;
	
	public	Texture2D					TexMA_menu_btn_1;			//OLD UI Notice
	public	Texture2D					TexMA_menu_btn_2;			//OLD UI Message
	//
	public	Texture2D					TexMA_menu_btn_3;			//OLD UI Events
	public	Texture2D					TexMA_menu_btn_4;			//OLD UI Top User Level
	public	Texture2D					TexMA_menu_btn_5;			//OLD UI Help
	
	//
	public	Texture2D					TexMA_menu_btn_1_dark;		//OLD UI Notice
	public	Texture2D					TexMA_menu_btn_2_dark;		//OLD UI Message
	public	Texture2D					TexMA_menu_btn_3_dark;		//OLD UI Events
	public	Texture2D					TexMA_menu_btn_4_dark;		//OLD UI Top User Level
	public	Texture2D					TexMA_menu_btn_5_dark;		//OLD UI Help
	
	// Game Month Texture2D
	public Texture2D					TexMA_btn_calendar_pass_Next;
	public Texture2D					TexMA_btn_calendar_pass_bg;
	/// <summary>
	/// One texture per game month, so a month value used as an index must stay within 0 to 11.
	/// </summary>
	public Texture2D[]					TexMA_btn_calendar_pass = new Texture2D[12];	

	// Horse Back - Stable, Ranch
	public	Texture2D					TexMA_box_growth_bar_1;
	public	Texture2D					TexMA_box_growth_bar_2;
	public	Texture2D					TexMA_box_growth_bar_3;
	public	Texture2D					TexMA_box_growth_mark;
	
	// Horse Training
	public	Texture2D					TexMA_table_power2_bar1_2;	//Red
	public	Texture2D					TexMA_table_power2_bar2_2;	//Orange
	public	Texture2D					TexMA_table_power2_bar3_2;	//Yellow
	public	Texture2D					TexMA_table_power2_bar4_2;	//Green
	
	// Horse Training Button
	public	Texture2D					TexMA_btn_train_partner;	//Partner Training
	public	Texture2D					TexMA_btn_train_partner_dark;//Partner Training_
	public	Texture2D					TexMA_btn_train_relax;		//Relaxing Training
	public	Texture2D					TexMA_btn_train_relax_dark;	//Relaxing Training_
	public	Texture2D					TexMA_btn_train_single;		//Single Training
	public	Texture2D					TexMA_btn_train_single_dark;//Single Training_
	public	Texture2D					TexMA_btn_train_strong;		//Strong Training
	public	Texture2D					TexMA_btn_train_strong_dark;//Strong Training_
	public	Texture2D					TexMA_btn_train_suggestion; //Extra/Special Training
	public	Texture2D					TexMA_btn_train_suggestion_dark;//Extra/Special Training_
	//
	public	Texture2D					TexMA_btn_training_record;	//Record
	public	Texture2D					TexMA_btn_training_cup;		//Cup
	public	Texture2D					TexMA_btn_training_retire;	//Retire
	public	Texture2D					TexMA_btn_training_mating;	//Breed for Old Horse
	
	//Race Result Ment
	public	Texture2D					TexRR_tag_result_no_bg;		//Result Number		
	/// <summary>
	/// Nine result-number textures, so a finishing position used as an index must stay within 0 to
	/// 8.
	/// </summary>
	public	Texture2D[]					TexRR_tag_result_no = new Texture2D[9];	//Result Number Bottom Number
	public	Texture2D					TexRR_tag_result_w;			//Withdral Horse
	public	Texture2D[]					TexTR_btn_training = new Texture2D[18];	//Training Result
	public	Texture2D					TexMA_box_leather_bg_pencil;//Shitching bg
	//
	public	Texture2D					TexMA_notice_bar_1;			//Growth Bar 1 Grey Table
	public	Texture2D					TexMA_notice_bar_2;			//Growth Bar 1 Red Table
	public	Texture2D					TexMA_notice_bar_3;			//Growth Bar 1 Yello Table
	public	Texture2D					TexMA_notice_bar_loudspeaker;//Public Message Loudspeaker.	
	
	//Horse Equipment according to SubInfo_Shirt 
	public	Texture2D[]					Texequipment_body = new Texture2D[15];		//LineNo
	public	Texture2D[]					Texequipment_head = new Texture2D[15];		//Mask1No
	public	Texture2D[]					Texequipment_foot = new Texture2D[15];		//Mask1No
	public	Texture2D[]					Texequipment_eye = new Texture2D[15];		//Mask1No
	public	Texture2D[]					Texequipment_wool = new Texture2D[15];		//Mask2No
	public	Texture2D[]					Texequipment_ear = new Texture2D[15];		//Mask2No
	public	Texture2D[]					Texequipment_noisewool = new Texture2D[15];	//Mask3No
	public	Texture2D[]					Texequipment_mouth_iron = new Texture2D[15];	//Mask3No
	public	Texture2D[]					Texequipment_tongue_belt = new Texture2D[15];//Mask4No
	public	Texture2D[]					Texequipment_other = new Texture2D[15];		//Mask5No
	// Horse Equipment temporary
	public	Texture2D					Texequipment_leg_bg;			//blank
	/// <summary>
	/// These arrays are each sized to the number of variants in their part. Every index must stay
	/// under its own length, for example 0 to 12 for TexTempFace1.
	/// </summary>
	public	Texture2D[]					TexTempLeg = new Texture2D [5];
	public	Texture2D[]					TexTempHead1 = new Texture2D [5];
	public	Texture2D[]					TexTempHead2 = new Texture2D [7];
	public	Texture2D[]					TexTempFace1 = new Texture2D [13];
	public	Texture2D[]					TexTempFace2 = new Texture2D [4];
	public	Texture2D					Texequipment_face_bg;			//blank
	public	Texture2D					Texequipment_rope_bg;			//blank
	public	Texture2D					TexTempRope;
	public	Texture2D[]					TexTempEye		= new Texture2D [10];
	
	//Horse Clothes Color according to MaskClothesColorTable_onHorseShirtCustomization_Shirt
	public	Texture2D					Texclothes_color;

	public	Texture2D					TexCL_btn_clothes_select_highlight;
	//
	public	Texture2D					TexMA_btn_champion;			//CoinChampionship Race button.
	public	Texture2D					TexMA_btn_world_game;		//World Race
	public	Texture2D					TexMA_btn_world_game_dark;	//World Race dark
	//
	public	Texture2D[]					Texevent_banner	= new Texture2D[3];
	// Horse Detail Use it
	public Texture2D TexBN_btn_blood_relationship;
	public Texture2D TexMA_btn_hospital_2;
	public Texture2D TexPT_btn_horse_data;
	//
	public Texture2D TexBE_bet_bar_4_tick;
	//
	public	Texture2D					TexMA_btn_replay_result;
	//
	public	Texture2D[]					TexMA_mission_box_achievement	= new Texture2D [4];
	public	Texture2D					TexMA_mission_box_achievement_bar_frame;
	public	Texture2D					TexMA_mission_box_achievement_bar_1;
	public	Texture2D					TexMA_mission_box_achievement_bar_2;
	public	Texture2D					TexMA_mission_box_achievement_bar_3;
	
	
	///RaceRouteScreen///
	// Horse Variable
	public	Texture2D[]					lRunTexHorse;
	public	GameObject[]				lRunHorse;
	public	GameObject[]				lRunHorseRenderer;
	public	GameObject[]				lRunJockey;
	public	GameObject[]				lRunJockeyRenderer1;
	//
	//Animator for Running
	public	Animator[]					lRunHorseAnimator;
	public	Animator[]					lRunJockeyAnimator;

	// Shadow
	public	GameObject[]				lRunShadow;
	
	// Camera
	public	Vector3						lRunHorseCamPos;
	public	Vector3						lRunHorseCamRot;
	
	// Texture
	public	Texture2D					lHorseObj;
	
	// Position & Diff
	public	Vector3						lRunHorsePos;
	public	float						lRunHorseDiff;
	
	
	///Walking Horse
	//WalkMachine3D
	public	GameObject					ObjWalkMachine;
	
	//WalkingHorse3D
	public	GameObject					ObjWalkHorseRenderer;

	//SwimmingHorse3D
	public	GameObject					ObjSwimHorseRenderer;
	
	//UpHillWalking3D
	public	GameObject					ObjClimbUpHill_Prefabs;
	public	GameObject					ObjClimbUpHill_Horse;
	public	GameObject					ObjClimbUpHill_HorseRenderer;
	public	GameObject					ObjClimbUpHill_Jockey;
	public	GameObject					ObjClimbUpHill_JockeyRenderer;
	public	Animator					ObjClimbUpHill_HorseAnimator;
	public	Animator					ObjClimbUpHill_JockeyAnimator;
	
	//Train Random Variable
	public	int							lTrainRNDNo1;
	public	int							lTrainRNDNo2;
	public	int							lTrainRNDNo3;
	
	//User Shirt Change
	public	static	Texture2D 			TexUserShirt;

	public	Texture2D					Textrainer;

	///Horse Information//
	//Race Finish Horse information	for result
	public	static	int					gOld_HORAge;
	/// <summary>
	/// A long rather than an int, unlike most of the other snapshot fields beside it.
	/// </summary>
	public	static	long				gOld_HORAgeCount;
	public	static	int					gOld_HORPoint;
	public	static	int					gOld_HORWeight;
	public	static	int					gOld_HORStarting;
	public	static	int					gOld_HORControl;
	public	static	int					gOld_HORTurnRound;
	public	static	int					gOld_HORBornFlag;
	public	static	int					gOld_HORMaxSpeed;
	public	static	int					gOld_HORMinSpeed;
	public	static	int					gOld_HORAllowTrain;
	public	static	int					gOld_HORFit;
	public	static	int					gOld_HORSpeedPer;
	public	static	int					gOld_HORPower;
	public	static	int					gOld_HORHeart;
	public	static	int					gOld_HORClockwise;
	public	static	int					gOld_HORCounterClock;
	public	static	int					gOld_HOROblique;
	public	static	int					gOld_HORGreen;
	public	static	int					gOld_HORDirt;
	public	static	int					gOld_HORRain;
	public	static	int					gOld_HORRMPos;
	public	static	int					gOld_HORItemALevel;
	public	static	int					gOld_HORItemBLevel;
	public	static	int					gOld_HORItemCLevel;
	public	static	int					gOld_HORItemDLevel;
	
	/// <summary>
	/// Ratio fields are stored as floats, while the raw stats above are whole numbers.
	/// </summary>
	public	static	float				gOld_HORSpeedRatio;
	public	static	float				gOld_HORPowerRatio;
	public	static	float				gOld_HORStartingRatio;
	public	static	float				gOld_HORTurnRoundRatio;
	public	static	float				gOld_HORControlRatio;
	public	static	float				gOld_HORBornFlagRatio;
	
	/// <summary>
	/// Saved maximum values for each stat, kept so that growth bars before and after the race use
	/// the same scale.
	/// </summary>
	public	static	int					gOld_gHORMaxSpeedPer;
	public	static	int					gOld_gHORMaxPower;
	public	static	int					gOld_gHORMaxGreen;	
	public	static	int					gOld_gHORMaxDirt;
	public	static	int					gOld_gHORMaxRain;
	public	static	int					gOld_gHORMaxStarting;
	public	static	int					gOld_gHORMaxControl;
	public	static	int					gOld_gHORMaxTurnRound;
	public	static	int					gOld_gHORMaxHeart;
	public	static	int					gOld_gHORMaxClockwise;
	public	static	int					gOld_gHORMaxCounterClock;
	public	static	int					gOld_gHORMaxOblique;
	public	static	int					gOld_gHORMinDistance;
	public	static	int					gOld_gHORMaxDistance;
	
	///Race Finish
	public	static	bool				gResult_Process;
	
	//Server Data
	public	static	long				gResult_RacCount;
	public	static	int					gResult_RacNo;
	public	static	int					gResult_RunNo;
	
	//Server Data
	public	static	long				gResult_WinCredits;	
	public	static	int					gResult_WinCoin;
	public	static	long				gResult_SpecialCredits;
	public	static	int					gResult_SpecialCoin;
	public	static	long				gResult_FullWinCredits;
	public	static	int					gResult_FullWinCoin;
	public	static	long				gResult_GroupCredits;
	//
	public	static	long				gResult_ReduceJockeyCredits;
	public	static	long				gResult_ReduceGroupCredits;
	//
	public	float						lResultInterval;
	
	//Anther Confirm
	public	bool						lConfirmRetire;			//Retire
	public	bool						lConfirmBorn;			//Born
	public	bool						lConfirmReturnHorse;	//Return
	public	bool						lConfirmCheckBetting;	//Show Betting Result
	public	bool						lConfirmRestart;
	//
	public	static	bool				gConfirmNewUser;		//First Dialog Display
	
	//Cup List
	public	long[]						lRaceCount;
	public	int[]						lRaceNo;
	
	//Cur RacCount & No
	public	long						lCurRacCount;
	public	int							lCurRacNo;
	
	//Camera
	public GameObject					ObjStableCamera;
	public GameObject					ObjRaceCamera;
	public GameObject					ObjRanchCamera;
	public GameObject					ObjWalkCamera;
	public GameObject					ObjSwimCamera;
	
	//Light
	public GameObject					lLightObject;
	
	//RanchFinishTime
	public	float						lRanchFinishTime;

	//Scrolling
	public int							lHorseUpDown;
	public int							lTrainingUpDown;
	public int							lDetailUpDown;

	///Horse Shirt Customization///
	//Change Texture.
	public	static	Texture2D			TexHorseItem;
	public	Texture2D					TexTempHorseItem;
		
	//Color Change Confirm
	public	static	bool				gChangeColorConfirm;
	
	//OldMainScreen
	public	int							lOldMainScreen;
	//
	//Event Page
	public	static	int					gSelectEventNo;
	public	Vector2						lEventScrollPos;
	public	Rect						lEventScrollArea;
	public	Rect						lEventScrollDispArea; 
	//
	//ShirtColourPage
	public	Vector2						lShirtScrollPos;
	public	Rect						lShirtScrollArea;
	public	Rect						lShirtScrollDispArea; 	
	
	//Background Music
	public	AudioClip					AudBGMusic;
	
	//Quit Confirm
	public	bool						lConfirmQuit;
	
	//Add BornSpace Confirm
	public	bool						lConfirmAddBornSpace;
	
	public	bool						lConfirmInputComment;
	public	Rect						ButHorseComment;
	public	Vector2						lOldClickObjectPos;
	
	//Horse Zoom
	public	int							lHorseZoomStatus;
	public	float						lHorseZoomMove;
	
	//Change
	public	int							lHorseChange_Weight;		//1
	public	int							lHorseChange_AllowTrain;	//10
	public	int							lHorseChange_MinDistance;	//20
	public	int							lHorseChange_MaxDistance;	//21
	public	int							lHorseChange_Speed;			//23
	public	int							lHorseChange_Power;			//25
	public	int							lHorseChange_Green;			//27
	public	int							lHorseChange_Dirt;			//29
	public	int							lHorseChange_Rain;			//31
	public	int							lHorseChange_Starting;		//35
	public	int							lHorseChange_TurnRound;		//37
	public	int							lHorseChange_Control;		//39
	public	int							lHorseChange_Heart;			//41
	public	int							lHorseChange_Oblique;		//42
	public	int							lHorseChange_Fit;			//45
	public	int							lHorseChange_FitNoChange;	//46
	public	int							lHorseChange_Clockwise;		//51
	public	int							lHorseChange_CounterClock;	//52
	public	string						lHorseChange_Period;		//99
	//
	public	bool						lEatButtonOn;
	public	bool						lTrainButtonOn;
	public	bool						lRegisterButtonOn;
	public	bool						lHospitalButtonOn;
	public	bool						lRegisterButtonTick;
	//
	public	float						lPubMsgLeft;
	//
	public	Vector2						lMsgPos;
	public	Rect						lMsgScrollArea;
	public	Rect						lMsgScrollDispArea; 	
	public	int							lMsgCount;
	public	bool						lConfirmInputPublicMsg;
	
	//New Horse Part Select Number
	public	int							lSelectItem;
	public	int							lSelectFacePart;

	//Parameter Gradation
	public float						lGradeDisplayInterval;
	public float						lGradeDisplayColourZ;
	public int							lGradeDisplayMode;
	//
	public	static	bool				gCupList_Update = false;
	//CupList Info
	public UnityScript.Lang.Array		lCupList_Group = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array		lCupList_RacCount = new UnityScript.Lang.Array();	
	public UnityScript.Lang.Array		lCupList_RacNo = new UnityScript.Lang.Array();	
	public UnityScript.Lang.Array		lCupList_ServerNo = new UnityScript.Lang.Array();
	//
	public UnityScript.Lang.Array		ButCupList_StartRace = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array		lMDCupList_StartRace = new UnityScript.Lang.Array();
	//
	public	static	float				gNextMonthInterval;
	//World Race
	public	static	int					gOldWorldRace_SelectHorseNo;
	public	static	bool				gWorldRaceResultOn;
	//
	public	long						lChangeItemCredits;
	public	int							lChangeItemCoin;
	public	static	int					gChangeItem;
}
