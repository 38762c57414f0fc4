/*
 * Runs the client's request and reply cycle with the game server, driven by elapsed time passed in
 * on each call. While gNetProcessStart is set, NetProcess waits gNetStartWaitTime. ConnectProcess
 * then stamps a fresh check key and time, calls the request builder chosen by the code in
 * gConnectType, and marks the request sent; builders such as ServerInfo hand an encoded string to
 * NetF.NetConnect. Once NetF.gNetStatus reads 0, ReceiveProcess unwraps and checks the reply and
 * routes it to the matching Result_ handler. That handler can put a new code in gConnectType and
 * set gNetProcessStartAgain to chain the next request. All state is static and gated by
 * gTCPAlreadySend, so this class keeps one request in flight at a time; CheckStandardError and
 * ConnectionRetry turn server error codes into message boxes and let the user resend after a
 * transfer error.
 */
using UnityEngine;

public partial class NetProcessF : MonoBehaviour {

/// <summary>
/// Main switch for the loop: NetProcess does nothing but reset the connect-box timer while this is
/// false, and ConnectProcess clears it after a reply unless another request was queued.
/// </summary>
public static bool gNetProcessStart = false;
/// <summary>
/// Set by a Result_ handler to keep the loop running for the code it just placed in gConnectType;
/// ConnectProcess consumes and clears it right after ReceiveProcess returns.
/// </summary>
public static bool gNetProcessStartAgain;
/// <summary>
/// Elapsed time gathered during the send phase, compared against gNetStartWaitTime and reset to 0
/// after each handled reply.
/// </summary>
public static float gConnectInterval;
/// <summary>
/// True from the moment a request is sent until its reply is handled; it switches ConnectProcess
/// between its send branch and its wait branch.
/// </summary>
public static bool gTCPAlreadySend;

public static string gConnectType = "";
/// <summary>
/// Replaced with a random value just before each send and cleared after each reply, so an encoded
/// reply must echo the key of the request it answers to pass ReceiveProcess.
/// </summary>
public static string gConnectCheckKey = "12345678901234567890";
/// <summary>
/// Formatted local time of the current send, set together with the check key and copied into the
/// request body by builders such as ServerInfo.
/// </summary>
public static string gConnectTime = "";
public static string gServerIP = "";
public static string gRecordIP = "";
public static string gMSGIP = "";
public static int gServerCurPort = 0;
public static int gPaymentCurPort = 0;
public static int gRecordCurPort = 0;
public static int gGroupCurPort = 0;
public static int gOtherCurPort = 0;
public static int gRaceCurPort = 0;
public static int gBuyHorseCurPort = 0;
public static int gTrainingCurPort = 0;
public static int gRanchCurPort = 0;
public static int gMSGCurPort = 0;
public static int gServerStatus = 0;
/// <summary>
/// Seconds between the local clock and the server time carried in the last encoded reply, as
/// computed by DateBetweenToSecond; unencoded replies leave it unchanged.
/// </summary>
public static long gServerDiffSec = 0;
public static int gTranNo;
/// <summary>
/// Counts ServerInfo resends after a "C" reply; Result_ServerInfo stops resending once it reaches
/// 2.
/// </summary>
public static int gTranRetry;
/// <summary>
/// Set by a "C" error so that ConnectionRetry knows the open message box offers a resend of the
/// same request.
/// </summary>
public static bool gConnectRetry = false;
/// <summary>
/// Time spent in the current run before the connect box appears; it is reset only while the loop is
/// idle.
/// </summary>
public static float gNetDisplayBoxInternval;
/// <summary>
/// Delay before each send, in the same units as lTimeElapsed; ConnectProcess puts it back to 50
/// after every send, so any other value holds for one request only.
/// </summary>
public static int gNetStartWaitTime = 50;
public static int gNetDispalyBoxTime = 300;
/// <summary>
/// Set true after every reply before dispatch; Result_ServerInfo clears it when it queues a resend.
/// </summary>
public static bool gTranReset = true;

// For Testing..............
public static string gTestingIP = "";

// ==========================================================================
public static void NetProcess(float lTimeElapsed) {
    // The connect box stays hidden for the first gNetDispalyBoxTime of a run and is drawn on every
    // call after that; the counter stops growing once it passes the threshold.
    if (gNetProcessStart == true) {
        if (gNetDisplayBoxInternval <= gNetDispalyBoxTime) {
            gNetDisplayBoxInternval = gNetDisplayBoxInternval + lTimeElapsed;
        } else {
            ConnectBoxF.DrawConnectBox(lTimeElapsed);
        }
        // The send and receive work runs on every call while the loop is on, whether or not the
        // box is showing.
        ConnectProcess(lTimeElapsed);
    } else {
        // The timer is reset only here, so a request chained through gNetProcessStartAgain keeps
        // the running total and the box stays up across the chain.
        gNetDisplayBoxInternval = 0;
    }
}

// ==========================================================================
public static void ConnectProcess(float lTimeElapsed) {
    // Send phase. Example: with gNetStartWaitTime at 50 and 16 passed per call, gConnectInterval
    // reads 16, 32, 48 and 64, so the fourth call sends.
    if (gTCPAlreadySend == false) {
        gConnectInterval = gConnectInterval + lTimeElapsed;
        if (gConnectInterval >= gNetStartWaitTime){
            gNetStartWaitTime = 50;
            // The key and time are set before the builder runs because builders such as ServerInfo
            // copy both into the request they send.
            gConnectCheckKey = PubF.RndStrNo();
            gConnectTime = PubF.DateToStr(System.DateTime.Now);
         
            // Each code maps to exactly one builder; a code with no branch calls nothing, yet the
            // request is still marked sent below.
            if (gConnectType == "B01")  RanchEventBuyHorse();
            else if (gConnectType == "B02")  RanchBuyHorse();
            else if (gConnectType == "B03")  RanchTransfer();
            else if (gConnectType == "B04")  RanchRetire();
else if (gConnectType == "B08")  RanchToRace();
else if (gConnectType == "B09")  RanchCombine();
else if (gConnectType == "B11")  RanchAddSpace();
else if (gConnectType == "B12")  RanchBreedInfo();
else if (gConnectType == "B13")  RanchToBorn();
else if (gConnectType == "B14")  RanchBornRetire();
else if (gConnectType == "B15")  RanchBornRecover();
else if (gConnectType == "B16")  RanchAddBornSpace();
else if (gConnectType == "C01")  RanchList();
else if (gConnectType == "C02")  RanchNewHorseList();
else if (gConnectType == "C03")  BornHorseList();
else if (gConnectType == "C04")  BornHorseProcess();
            
else if (gConnectType == "D01")  RecordUserNoofG1();
else if (gConnectType == "D02")  RecordUserG1Champ();
else if (gConnectType == "D02H")  RecordUserG1ChampHistory();
else if (gConnectType == "D03")  RecordUserChamp();
else if (gConnectType == "D03H")  RecordUserChampHistory();
else if (gConnectType == "D05")  RecordUserTopTrainer();
else if (gConnectType == "D06")  RecordUserTopTrainerCur();
else if (gConnectType == "D06P")  RecordUserTopTrainerPrev();
else if (gConnectType == "D07")  RecordFullWin();
else if (gConnectType == "D08")  RecordRaceSeries();
else if (gConnectType == "D09")  RecordHorseChamp();
else if (gConnectType == "D09H")  RecordHorseChampHistory();
else if (gConnectType == "D10")  RecordHorseTopHorse();
else if (gConnectType == "D11")  RecordHorseTopHorseCur();
else if (gConnectType == "D11P")  RecordHorseTopHorsePrev();
else if (gConnectType == "D12")  RecordGroupG1Champ();
else if (gConnectType == "D12H")  RecordGroupG1ChampHistory();
else if (gConnectType == "D13")  RecordGroupChamp();
else if (gConnectType == "D13H")  RecordGroupChampHistory();
else if (gConnectType == "D15")  RecordUserBet();
else if (gConnectType == "D15H")  RecordUserBetHistory();
else if (gConnectType == "D16")  RecordUserAccBet();
else if (gConnectType == "D16H")  RecordUserAccBetHistory();
else if (gConnectType == "D17")  RecordGroupTopGroup();
else if (gConnectType == "D18")  RecordGroupTopGroupCur();
else if (gConnectType == "D18P")  RecordGroupTopGroupPrev();
else if (gConnectType == "D19")  RecordGroupNoofG1();
else if (gConnectType == "D20")  RecordUserNoofTopTrainer();
else if (gConnectType == "D21")  RecordHorseNoofTopHorse();
else if (gConnectType == "D25")  RecordCurBet();
else if (gConnectType == "D32")  RecordUserG2Champ();
else if (gConnectType == "D32H")  RecordUserG2ChampHistory();
else if (gConnectType == "D33")  RecordBuyHorse();
else if (gConnectType == "D50")  RecordAllRanking();
            
else if (gConnectType == "E01")  BetAdd();
else if (gConnectType == "E02")  BetResult();
            
else if (gConnectType == "F01")  FriendList();
else if (gConnectType == "F03")  FriendRequest();
else if (gConnectType == "F04")  FriendRequestList();
else if (gConnectType == "F05")  FriendRequestConfirm();
else if (gConnectType == "F06")  FriendDelete();
            
else if (gConnectType == "H01")   HorseInfo();
else if (gConnectType == "H02")  HorseTraining();
else if (gConnectType == "H03")  HorseRetire();
else if (gConnectType == "H04")  HorseAddSpace();
else if (gConnectType == "H05")  HorseSpecialItem();
else if (gConnectType == "H06")  HorseComment();
else if (gConnectType == "H07")  HorseToBorn();
else if (gConnectType == "H08")  HorseEat();
else if (gConnectType == "H09")   HorseItem();
else if (gConnectType == "H10")   HorseHistory();
            
else if (gConnectType == "G01")  GiftList();
else if (gConnectType == "G02")  GiftGet();
            
else if (gConnectType == "I01")  ItemUpgrade();
else if (gConnectType == "I02")  ItemChangeColor();
            
else if (gConnectType == "L01")  ServerInfo();

else if (gConnectType == "M01")  MailSystemList();
else if (gConnectType == "M02")  MailSystemRead();
else if (gConnectType == "M03")  MailSystemSend();

else if (gConnectType == "MSG01")  MessageSend();
else if (gConnectType == "MSG02")  MessageGet();
else if (gConnectType == "MSG03")  RoomList();
else if (gConnectType == "MSG04")  RoomMsgSend();
else if (gConnectType == "MSG05")  RoomMsgGet();
            
else if (gConnectType == "N01")  GroupList();
else if (gConnectType == "N02")  GroupCreate();
else if (gConnectType == "N03")  GroupAddRequest();
else if (gConnectType == "N04")  GroupRequestList();
else if (gConnectType == "N05")  GroupRequestAccept();
else if (gConnectType == "N06")  GroupChangeInfo();
else if (gConnectType == "N07")  GroupRequestDelete();
else if (gConnectType == "N08")  GroupMemberList();
else if (gConnectType == "N10")  GroupLeaderQuitMember();
else if (gConnectType == "N11")  GroupMemberQuit();
else if (gConnectType == "N12")  GroupLeaderMemberPaid();
else if (gConnectType == "N13")  GroupChangeLeader();
else if (gConnectType == "N14")  GroupDeleteRecord();
            
else if (gConnectType == "N15")  GroupChampInAdd();
else if (gConnectType == "N16")  GroupChampInList();
else if (gConnectType == "N17")  GroupChampInDelete();
else if (gConnectType == "N18")  GroupChampFightList();
else if (gConnectType == "N19")  GroupChampFightAdd();
else if (gConnectType == "N21")  GroupChampFightAccept();
else if (gConnectType == "N22")  GroupChampFightDetail();
else if (gConnectType == "P01")  PaymentPrepare();
else if (gConnectType == "P02")  PaymentConfirm();
else if (gConnectType == "P03")  PaymentCheckBalance();
else if (gConnectType == "P04")  PaymentIOSRefresh();
else if (gConnectType == "P05")  PaymentPackageSell();
else if (gConnectType == "P06")  PaymentGiftHorseList();
            
else if (gConnectType == "Q01")  FacebookShare();
            
else if (gConnectType == "R01")  RaceRegister();
else if (gConnectType == "R02")  RaceCardDetail();
else if (gConnectType == "R03")  RaceCardStart();
else if (gConnectType == "R04")  RaceHorseResult();
else if (gConnectType == "R05")  RaceJockeyGuide();
else if (gConnectType == "R06")  RaceEvents();
            
else if (gConnectType == "W01")  WorldRaceList();
else if (gConnectType == "W02")  WorldRaceDetail();
            
else if (gConnectType == "U01")  UserLogin();
else if (gConnectType == "U02")  UserRecover();
else if (gConnectType == "U03")  UserChangePassword();
else if (gConnectType == "U04")  UserCoinToActionPoint();
else if (gConnectType == "U05")  UserChangeShirt();
else if (gConnectType == "U06")  UserCoinToItem();
else if (gConnectType == "U07")  UserInviteCode();
else if (gConnectType == "U09")  UserEvents();
else if (gConnectType == "U10")  UserCoinToRecover();
else if (gConnectType == "U11")  UserNextMonth();
else if (gConnectType == "U12")  UserSendPublicMsg();
else if (gConnectType == "U13")  UserGetEventsGift();
else if (gConnectType == "U14")  UserFacebookLogin();
else if (gConnectType == "U15")  UserFacebookLogout();
                        
            // This flag is set whether or not a builder matched, and it moves every later call
            // into the wait branch.
            gTCPAlreadySend = true;
        }
    }else{
        // Reply phase: the loop polls until NetF reports status 0, then handles the reply exactly
        // once, passing NetF's error number.
        if (NetF.gNetStatus == 0) {
            ReceiveProcess(gConnectType,NetF.gNetError);
          // A handler that queued another request leaves gNetProcessStartAgain set, so the loop
          // stays on and sends the new gConnectType; otherwise the loop stops.
          if (gNetProcessStartAgain == true) {
            gNetProcessStartAgain = false;
            gNetProcessStart = true;
          }else{
            gNetProcessStart = false;
          }
          // Clearing both returns the loop to the send phase with a full wait, ready for the
          // chained request or the next start.
          gTCPAlreadySend = false;
          gConnectInterval = 0;
       }
    }
}

// ==========================================================================
public static void ReceiveProcess(string lConnectType,int lErrorNo) {
    string lData = "";
    string lStandardError;
    string lCheckKey;
    string lCheckTime;
    string lServerTime;
    bool lNoEncodeFlag;

    try {
        lStandardError = "";
        lCheckKey = "";
        lCheckTime = "";
        lServerTime = "";
        // A nonzero network error skips parsing entirely and falls through to the "C" fallback
        // below.
        if (lErrorNo == 0) {
            // A reply counts as complete only if it contains the end marker gInd; the marker is
            // then cut off by its length from the end of the string.
            if (PubF.inStr(NetF.gNetReceiveStr, PubF.gInd) > 0) {
                // Received all data
                lData = PubF.Left(NetF.gNetReceiveStr, PubF.Len(NetF.gNetReceiveStr) - PubF.Len(PubF.gInd));
                // The result of getData is used here as head and remainder: element 0 is the
                // reply's type code and element 1 is the rest.
                PubF.gGDArr = PubF.getData(lData, PubF.gSep);
                lData = PubF.gGDArr[1];
                lConnectType = PubF.gGDArr[0];
                Debug.Log ("lData=" + lData);

                // Decode 
                if (PubF.Left(lData,2) == "N ") { // No Encode
                    lNoEncodeFlag = true;
                    lData = PubF.Right(lData,PubF.Len(lData) - 2);
                    Debug.Log ("NoEcode=" + lData);
                }else{
                    lNoEncodeFlag = false;
                    // Once decoded, an encoded body starts with three fields that are peeled off
                    // in order (check key, check time and server time), and the remainder is the
                    // handler's data.
                    lData = PubF.DecodeStr(lData);
                    Debug.Log ("DecodeStr(lData)=" + lData);
                    Debug.Log ("Len(lData)=" + PubF.Len(lData));
                    
                    PubF.gGDArr = PubF.getData(lData, PubF.gSep);
                    lData = PubF.gGDArr[1];
                    lCheckKey = PubF.gGDArr[0];
                    PubF.gGDArr = PubF.getData(lData, PubF.gSep);
                    lData = PubF.gGDArr[1];
                    lCheckTime = PubF.gGDArr[0];
                    PubF.gGDArr = PubF.getData(lData, PubF.gSep);
                    lData = PubF.gGDArr[1];
                    lServerTime = PubF.gGDArr[0];

                    // This value is refreshed from the server time on every encoded reply.
                    gServerDiffSec = PubF.DateBetweenToSecond(System.DateTime.Now,PubF.StrToDate(lServerTime));
                    Debug.Log ("Server Time=" + lServerTime + " (" + gServerDiffSec.ToString() + ")");
                }

                // Only the first three characters of the codes are compared, so a reply typed
                // "D02" passes for a sent "D02H", and any "MSG" reply passes for any "MSG"
                // request.
                if (PubF.Left(lConnectType,3) != PubF.Left(gConnectType,3)) {
                  lErrorNo = 3; // Data transfer error
                } else {
                  // An encoded reply passes only if it echoes this request's key and its check
                  // time does not compare earlier than now. CompareTo works on the formatted
                  // strings, so the ordering follows the text that DateToStr produces.
                  if ((lNoEncodeFlag == true) || (lCheckKey == gConnectCheckKey && 
                          lCheckTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) >= 0)) { 
                  }else{
                    lErrorNo = 3;
                  Debug.Log ("Check Key Error 1 ");
                  }
                }
            } else {
                lErrorNo = 3;
                Debug.Log ("Check Key Error 2");
            }
        }
        

        // Any failure replaces the data with a bare "C" field, so the handler sees the standard
        // transfer-error code instead of partial data.
        if (lErrorNo > 0) { // Error
            lData = "C" + PubF.gSep;
        }
        // The key and time are cleared before dispatch; the next send generates new ones.
        gConnectCheckKey = "";
        gConnectTime = "";
        // This is reset before the handler runs so the handler can override it, as
        // Result_ServerInfo does when it resends.
        gTranReset = true;

        // Dispatch uses gConnectType, the code that was sent, not the code read from the reply.
        if (gConnectType == "B01")  Result_RanchEventBuyHorse(lData);
        else if (gConnectType == "B02")  Result_RanchBuyHorse(lData);
        else if (gConnectType == "B03")  Result_RanchTransfer(lData);
        else if (gConnectType == "B04")  Result_RanchRetire(lData);
else if (gConnectType == "B08")  Result_RanchToRace(lData);
else if (gConnectType == "B09")  Result_RanchCombine(lData);
else if (gConnectType == "B11")  Result_RanchAddSpace(lData);
else if (gConnectType == "B12")  Result_RanchBreedInfo(lData);
else if (gConnectType == "B13")  Result_RanchToBorn(lData);
else if (gConnectType == "B14")  Result_RanchBornRetire(lData);
else if (gConnectType == "B15")  Result_RanchBornRecover(lData);
else if (gConnectType == "B16")  Result_RanchAddBornSpace(lData);
else if (gConnectType == "C01")  Result_RanchList(lData);
else if (gConnectType == "C02")  Result_RanchNewHorseList(lData);
else if (gConnectType == "C03")  Result_BornHorseList(lData);
else if (gConnectType == "C04")  Result_BornHorseProcess(lData);
            
else if (gConnectType == "D01")  Result_RecordUserNoofG1(lData);
else if (gConnectType == "D02")  Result_RecordUserG1Champ(lData);
else if (gConnectType == "D02H")  Result_RecordUserG1ChampHistory(lData);
else if (gConnectType == "D03")  Result_RecordUserChamp(lData);
else if (gConnectType == "D03H")  Result_RecordUserChampHistory(lData);
else if (gConnectType == "D05")  Result_RecordUserTopTrainer(lData);
else if (gConnectType == "D06")  Result_RecordUserTopTrainerCur(lData);
else if (gConnectType == "D06P")  Result_RecordUserTopTrainerPrev(lData);
else if (gConnectType == "D07")  Result_RecordFullWin(lData);
else if (gConnectType == "D08")  Result_RecordRaceSeries(lData);
else if (gConnectType == "D09")  Result_RecordHorseChamp(lData);
else if (gConnectType == "D09H")  Result_RecordHorseChampHistory(lData);
else if (gConnectType == "D10")  Result_RecordHorseTopHorse(lData);
else if (gConnectType == "D11")  Result_RecordHorseTopHorseCur(lData);
else if (gConnectType == "D11P")  Result_RecordHorseTopHorsePrev(lData);
else if (gConnectType == "D12")  Result_RecordGroupG1Champ(lData);
else if (gConnectType == "D12H")  Result_RecordGroupG1ChampHistory(lData);
else if (gConnectType == "D13")  Result_RecordGroupChamp(lData);
else if (gConnectType == "D13H")  Result_RecordGroupChampHistory(lData);
else if (gConnectType == "D15")  Result_RecordUserBet(lData);
else if (gConnectType == "D15H")  Result_RecordUserBetHistory(lData);
else if (gConnectType == "D16")  Result_RecordUserAccBet(lData);
else if (gConnectType == "D16H")  Result_RecordUserAccBetHistory(lData);
else if (gConnectType == "D17")  Result_RecordGroupTopGroup(lData);
else if (gConnectType == "D18")  Result_RecordGroupTopGroupCur(lData);
else if (gConnectType == "D18P")  Result_RecordGroupTopGroupPrev(lData);
else if (gConnectType == "D19")  Result_RecordGroupNoofG1(lData);
else if (gConnectType == "D20")  Result_RecordUserNoofTopTrainer(lData);
else if (gConnectType == "D21")  Result_RecordHorseNoofTopHorse(lData);
else if (gConnectType == "D25")  Result_RecordCurBet(lData);
else if (gConnectType == "D32")  Result_RecordUserG2Champ(lData);
else if (gConnectType == "D32H")  Result_RecordUserG2ChampHistory(lData);
else if (gConnectType == "D33")  Result_RecordBuyHorse(lData);
else if (gConnectType == "D50")  Result_RecordAllRanking(lData);
            
else if (gConnectType == "E01")  Result_BetAdd(lData);
else if (gConnectType == "E02")  Result_BetResult(lData);
            
else if (gConnectType == "F01")  Result_FriendList(lData);
else if (gConnectType == "F03")  Result_FriendRequest(lData);
else if (gConnectType == "F04")  Result_FriendRequestList(lData);
else if (gConnectType == "F05")  Result_FriendRequestConfirm(lData);
else if (gConnectType == "F06")  Result_FriendDelete(lData);
            
else if (gConnectType == "H01")   Result_HorseInfo(lData);
else if (gConnectType == "H02")  Result_HorseTraining(lData);
else if (gConnectType == "H03")  Result_HorseRetire(lData);
else if (gConnectType == "H04")  Result_HorseAddSpace(lData);
else if (gConnectType == "H05")  Result_HorseSpecialItem(lData);
else if (gConnectType == "H06")  Result_HorseComment(lData);
else if (gConnectType == "H07")  Result_HorseToBorn(lData);
else if (gConnectType == "H08")  Result_HorseEat(lData);
else if (gConnectType == "H09")   Result_HorseItem(lData);
else if (gConnectType == "H10")   Result_HorseHistory(lData);
            
else if (gConnectType == "G01")  Result_GiftList(lData);
else if (gConnectType == "G02")  Result_GiftGet(lData);
            
else if (gConnectType == "I01")  Result_ItemUpgrade(lData);
else if (gConnectType == "I02")  Result_ItemChangeColor(lData);
            
else if (gConnectType == "L01")  Result_ServerInfo(lData);

else if (gConnectType == "M01")  Result_MailSystemList(lData);
else if (gConnectType == "M02")  Result_MailSystemRead(lData);
else if (gConnectType == "M03")  Result_MailSystemSend(lData);

else if (gConnectType == "MSG01")  Result_MessageSend(lData);
else if (gConnectType == "MSG02")  Result_MessageGet(lData);
else if (gConnectType == "MSG03")  Result_RoomList(lData);
else if (gConnectType == "MSG04")  Result_RoomMsgSend(lData);
else if (gConnectType == "MSG05")  Result_RoomMsgGet(lData);
            
else if (gConnectType == "N01")  Result_GroupList(lData);
else if (gConnectType == "N02")  Result_GroupCreate(lData);
else if (gConnectType == "N03")  Result_GroupAddRequest(lData);
else if (gConnectType == "N04")  Result_GroupRequestList(lData);
else if (gConnectType == "N05")  Result_GroupRequestAccept(lData);
else if (gConnectType == "N06")  Result_GroupChangeInfo(lData);
else if (gConnectType == "N07")  Result_GroupRequestDelete(lData);
else if (gConnectType == "N08")  Result_GroupMemberList(lData);
else if (gConnectType == "N10")  Result_GroupLeaderQuitMember(lData);
else if (gConnectType == "N11")  Result_GroupMemberQuit(lData);
else if (gConnectType == "N12")  Result_GroupLeaderMemberPaid(lData);
else if (gConnectType == "N13")  Result_GroupChangeLeader(lData);
else if (gConnectType == "N14")  Result_GroupDeleteRecord(lData);
            
else if (gConnectType == "N15")  Result_GroupChampInAdd(lData);
else if (gConnectType == "N16")  Result_GroupChampInList(lData);
else if (gConnectType == "N17")  Result_GroupChampInDelete(lData);
else if (gConnectType == "N18")  Result_GroupChampFightList(lData);
else if (gConnectType == "N19")  Result_GroupChampFightAdd(lData);
else if (gConnectType == "N21")  Result_GroupChampFightAccept(lData);
else if (gConnectType == "N22")  Result_GroupChampFightDetail(lData);
else if (gConnectType == "P01")  Result_PaymentPrepare(lData);
else if (gConnectType == "P02")  Result_PaymentConfirm(lData);
else if (gConnectType == "P03")  Result_PaymentCheckBalance(lData);
else if (gConnectType == "P04")  Result_PaymentIOSRefresh(lData);
else if (gConnectType == "P05")  Result_PaymentPackageSell(lData);
else if (gConnectType == "P06")  Result_PaymentGiftHorseList(lData);
            
else if (gConnectType == "Q01")  Result_FacebookShare(lData);
            
else if (gConnectType == "R01")  Result_RaceRegister(lData);
else if (gConnectType == "R02")  Result_RaceCardDetail(lData);
else if (gConnectType == "R03")  Result_RaceCardStart(lData);
else if (gConnectType == "R04")  Result_RaceHorseResult(lData);
else if (gConnectType == "R05")  Result_RaceJockeyGuide(lData);
else if (gConnectType == "R06")  Result_RaceEvents(lData);
            
else if (gConnectType == "W01")  Result_WorldRaceList(lData);
else if (gConnectType == "W02")  Result_WorldRaceDetail(lData);

else if (gConnectType == "U01")  Result_UserLogin(lData);
else if (gConnectType == "U02")  Result_UserRecover(lData);
else if (gConnectType == "U03")  Result_UserChangePassword(lData);
else if (gConnectType == "U04")  Result_UserCoinToActionPoint(lData);
else if (gConnectType == "U05")  Result_UserChangeShirt(lData);
else if (gConnectType == "U06")  Result_UserCoinToItem(lData);
else if (gConnectType == "U07")  Result_UserInviteCode(lData);
else if (gConnectType == "U09")  Result_UserEvents(lData);
else if (gConnectType == "U10")  Result_UserCoinToRecover(lData);
else if (gConnectType == "U11")  Result_UserNextMonth(lData);
else if (gConnectType == "U12")  Result_UserSendPublicMsg(lData);
else if (gConnectType == "U13")  Result_UserGetEventsGift(lData);
else if (gConnectType == "U14")  Result_UserFacebookLogin(lData);
else if (gConnectType == "U15")  Result_UserFacebookLogout(lData);

        // getNewTranNo is called on both the normal path and the exception path, so every handled
        // reply or failure moves on to a new transaction number.
        getNewTranNo();
    } catch (System.Exception){
        getNewTranNo();
        // Any exception from parsing or from a handler ends here with the transfer-error box.
        // gConnectRetry is not set on this path, so ConnectionRetry offers no resend for it.
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_DataTransferError"),2);
        Debug.Log ("Error NetProcessF");
    }
}
    
// ==========================================================================
public static void CheckStandardError(string lError,string lData){
    // This overload behaves like the three-argument form with lLoginScreen false, so a "P" code
    // shows the general error box.
    CheckStandardError(lError,lData,false);
}

// ==========================================================================
public static void CheckStandardError(string lError,string lData,bool lLoginScreen){
    int i;
    Debug.Log ("lError=" + lError);
    // A code that matches no branch shows nothing. Each branch picks a message key and a box mode,
    // and the mode is passed unchanged to MsgBoxF.
    if (lError == "V") {     // Newer App Version is Available
       // Data fields: element 0 is the text placed into the upgrade message, and element 1 is the
       // link kept in MsgBoxF.gMessageLink for the box.
       PubF.gArr = PubF.getData2(lData,PubF.gSep);
       i = 0;
       string lTmp = (string)PubF.ArrayStr(PubF.gArr,i,false);
       i = i + 1;
       MsgBoxF.gMessageLink = (string)PubF.ArrayStr(PubF.gArr,i,false);
       i = i + 1;
       MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_UpgradeNewVerion",lTmp),3);

    }else if (lError == "T") {     // Server Maintenance
       long lMaintainStartTime;
       long lMaintainEndTime;
       PubF.gArr = PubF.getData2(lData,PubF.gSep);
       i = 0;
        // Data fields are the maintenance start and end as numbers. Only the end is shown, as the
        // last 8 characters of the string that TimeAddMin returns.
        lMaintainStartTime = (long)(PubF.ArrayNum(PubF.gArr,i));
        i = i + 1;
        lMaintainEndTime = (long)(PubF.ArrayNum(PubF.gArr,i));
        i = i + 1;
        string lEndTime = PubF.Right(PubF.TimeAddMin(lMaintainEndTime),8);
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_ServerMaintenance",lEndTime),4);

    }else if (lError == "U") {    // Account Changed
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_SystemError"),4);

    }else if (lError == "P") {    // Password Incorrect
        // On the login screen a wrong password gets a login-specific message in mode 1 instead of
        // the general mode-4 box.
        if (lLoginScreen == true) {
           MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_SystemError_Login"),1);
        }else{
           MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_SystemError"),4);
        }

    }else if (lError == "B") {    // Block Accont
        MsgBoxF.Start_MsgBox(TxtF.getMsg("User_AccountBlock"),4);

    }else if (lError == "D") {    // During a login on other device
        MsgBoxF.Start_MsgBox(TxtF.getMsg("User_AccountLoginOtherDevice"),4);

    }else if (lError == "C") {    // Transfer Incorrect
       // This arms ConnectionRetry; the resend happens only after the user answers this box.
       gConnectRetry = true;
       MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_DataTransferError"), 2);

    }else if (lError == "S") {    // Var not found
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Sys_SystemError"),4);
 
    // RanchF ============================
    }else if (lError == "R1") {    // Error has occur on PHP || MySql
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_SystemError"),4);
       
    }else if (lError == "R2") {      // Horse not found
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseNotFound"),4);
    
    }else if (lError == "R3") {      // Horse Retired
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseRetired"),4);
    
    }else if (lError == "R4") {      // Horse is on Bid
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseBid"),4);

    }else if (lError == "R5") {      // Horse is already to race
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseToRace"),4);

    }else if (lError == "R6") {      // Horse is combined
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_HorseCombine"),4);

    // hORSEF ============================
    }else if (lError == "H1") {    // Error has occur on PHP || MySql
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_SystemError"),4);
       
    }else if (lError == "H2") {      // Horse not found
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_HorseNotFound"),4);
    
    }else if (lError == "H3") {      // Horse Retired
        MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_HorseRetired"),4);
       
    }
}

// ==========================================================================
public static void ConnectionRetry(){

    // This must be polled. It acts only once the box has closed (gMessageMode 0). A result of 1
    // turns the loop back on with gConnectType unchanged, so the same request is sent again, and
    // any other result drops the request.
    if (gConnectRetry == true && MsgBoxF.gMessageMode == 0 ) {
        if (MsgBoxF.gMessageResult == 1) {       
           gNetProcessStart = true;
        }
        // The flag is cleared on either answer, so one transfer error allows at most one resend.
        gConnectRetry = false;       
    }
}

// ==========================================================================
public static void ServerInfo(){
    // The plaintext body is the code, a random field, the app version, the language, the device
    // type, another random field, the check key and the send time, each followed by gSep.
    string lSentStr = "";
    lSentStr = "L01" + PubF.gSep;
    lSentStr = lSentStr + PubF.RndShortStrNo() + PubF.gSep;
    lSentStr = lSentStr + PubF.gVersion + PubF.gSep;
    lSentStr = lSentStr + PubF.CStr(PubF.gLang) + PubF.gSep;
    lSentStr = lSentStr + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
    lSentStr = lSentStr + PubF.RndShortStrNo() + PubF.gSep;
    lSentStr = lSentStr + gConnectCheckKey + PubF.gSep;
    lSentStr = lSentStr + gConnectTime + PubF.gSep;
    Debug.Log ("lSendData=" + lSentStr);
    // Only the body is encoded; the plain "L01" prefix and the trailing gInd frame it, matching
    // how ReceiveProcess splits replies.
    lSentStr = "L01" + PubF.gSep + (PubF.EncodeStr(lSentStr) + PubF.gInd);
    // The port is picked inside the configured range; the +1 lets the end port be reached when the
    // product is truncated. For example, with start 9000 and end 9002, Rnd below 1 times 3
    // truncates to 0, 1 or 2, giving ports 9000 to 9002.
    float lPort = LangF.gDefaultStartPort + PubF.Int(PubF.Rnd() * (LangF.gDefaultEndPort - LangF.gDefaultStartPort + 1));
    Debug.Log ("gSysIPAddress=" + LangF.gSysIPAddress);
    // The server-info request goes to the system address from LangF, not to gServerIP, which this
    // request's reply fills in.
    NetF.NetConnect(LangF.gSysIPAddress, (int) lPort , lSentStr, 30);
}

// ==========================================================================
public static void Result_ServerInfo(string lData){
    string lStandardError;
    int i;
    // The first field of the handler data is the standard error code, which is empty on success.
    PubF.gGDArr = PubF.getData(lData, PubF.gSep);
    lData = PubF.gGDArr[1];
    lStandardError = PubF.gGDArr[0];
    Debug.Log ("Result_ServerInfo");
    // An "E" code ends handling with nothing queued, so ConnectProcess stops the loop after this
    // returns.
    if (lStandardError == "E") {
        return;
    }

    if (lStandardError != "") {
       // A transfer error queues L01 again while gTranRetry is below 2. Starting from 0, the first
       // two "C" replies resend, and a third goes to CheckStandardError.
       if (lStandardError == "C" && gTranRetry < 2) {
          if (PubF.gLang == 1 || PubF.gLang == 3) {
             LangF.gSysIPAddress = "chr.server.example";
          }else{
             LangF.gSysIPAddress = "chr.server.example";
          }
          gTranRetry = gTranRetry + 1;
          gTranReset = false;
          gConnectType = "L01";
          // ConnectProcess reads this flag after the handler returns and keeps the loop on for the
          // resend.
          gNetProcessStartAgain = true;
       }else{
          CheckStandardError(lStandardError,lData);
        }
    } else if (lStandardError == "") {
        // Processing
        long lMaintainStartTime;
        long lMaintainEndTime;
        // Success fields, in order: server IP, server port, maintenance start, maintenance end and
        // server status.
        PubF.gArr = PubF.getData2(lData,PubF.gSep);
        i = 0;
        gServerIP = (string)(PubF.ArrayStr(PubF.gArr,i,false));
        i = i + 1;
        gServerCurPort = (int)(PubF.ArrayNum(PubF.gArr,i));
        i = i + 1;
        lMaintainStartTime = (long)(PubF.ArrayNum(PubF.gArr,i));
        i = i + 1;
        lMaintainEndTime = (long)(PubF.ArrayNum(PubF.gArr,i));
        i = i + 1;
        gServerStatus = (int)(PubF.ArrayNum(PubF.gArr,i));
        i = i + 1;
        string lStartTime = PubF.TimeAddMin(lMaintainStartTime);
        string lEndTime = PubF.TimeAddMin(lMaintainEndTime);
Debug.Log ("gServerIP=" + gServerIP);
          // On success, server info always leads to a second request, chained through
          // gNetProcessStartAgain: U02 while account recovery is in progress, otherwise U01.
          if (LoginScrF.gRecoverProcess == true) {
              gConnectType = "U02";
              gNetProcessStartAgain = true;        
          }else{
            gConnectType = "U01";
            gNetProcessStartAgain = true;        
          }
    }
}
              
} // End Class
