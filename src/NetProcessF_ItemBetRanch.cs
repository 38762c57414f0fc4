/*
 * Builds item, betting, sharing and ranch requests for the game server and parses the replies into
 * static game state on PubF, MainScrF, BuyHorseF, RanchF and other classes. Each request joins its
 * fields with PubF.gSep, encodes that text with PubF.EncodeStr, puts the command code in front,
 * appends PubF.gInd and hands the result to NetF.NetConnect. Each Result_ handler splits the reply
 * into a return code and a payload. "E" carries a numbered error, "C" re-queues the same command
 * until gTranRetry reaches 2, other codes go to CheckStandardError, and an empty code means
 * success. Payloads are read by position with a running index, so field order must match the
 * server's reply exactly.
 */
using UnityEngine;
using System;

public partial class NetProcessF : MonoBehaviour {

	/// <summary>
	/// Handles the reply to the upgrade command, which is sent as I01. On success it stores the new
	/// balances and the selected horse's full equipment and colour set.
	/// </summary>
	public static void Result_ItemUpgrade(string lData){
		string lRet = String.Empty;
		int lArrNo = 0;
		
		// gGDArr[0] is the return code and gGDArr[1] is the rest of the reply; every handler in
		// this class starts with the same split.
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lRet = PubF.gGDArr [0];
		
		if (lRet == "E") {
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			// The first payload field picks the error message. Code 1 carries the current credits
			// and code 2 the current coin, and both are shown in the message; any other code does
			// nothing.
			double lMsgNo = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			if (lMsgNo == 1){
				//Need Credits
				PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits",PubF.CStr(PubF.gCredits)),1);
			}else if( lMsgNo == 2){
				//Need Coin
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin",PubF.CStr(PubF.gCoin)),1);
			}
		}else if (lRet != String.Empty) {
			// Sets up a retry only while gTranRetry is 0 or 1, so a third "C" in a row goes to
			// CheckStandardError. gConnectType tells the restarted net process which command to
			// send again.
			if (lRet == "C" && gTranRetry < 2) {
				gTranRetry = gTranRetry + 1;
				gTranReset = false;
				gConnectType = "I01";
				gNetProcessStartAgain = true;
			}else{
				CheckStandardError (lRet, lData);
			}
		}else if (lRet == String.Empty){
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			
			// Success layout is credits, coin, daily event counts 4 and 6, then sixteen values for
			// the selected horse. A shorter payload would shift every later field.
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gDailyEventsCount[4] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gDailyEventsCount[6] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			
			// Every horse value is written at MainScrF.gSelectHorseNo, so the selection must not
			// change between sending the request and receiving the reply.
			PubF.gHORHA[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHB[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHC[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHD[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHE[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHF[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHG[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHH[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHI[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHJ[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHK[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHL[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORHLColor[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORLineColor[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORMarkColor1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORMarkColor2[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			
			
			// Resetting gChangeItem to 0 clears the pending item choice once the server confirms
			// the upgrade.
			MainScrF.gChangeItem = 0;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Item_UpgradeFinish"),1);
			FlurryF.Flurry_logEvent("Euqipment Changed");
		}
	}

	/// <summary>
	/// Sends I02 to change the selected horse's mark and line colours to the values held in the
	/// MainScrF temp colour fields.
	/// </summary>
	public static void ItemChangeColor(){
		string lSendData = string.Empty;
		//Request
		lSendData = "I02" + PubF.gSep;
		// The payload also starts with "I02" (added above), and the code is added again in front
		// of the encoded text.
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;//Rnd No
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo]) + PubF.gSep;
		// Mark colour 1, mark colour 2, line colour: the success reply returns the same three
		// values in the same order.
		lSendData = lSendData + PubF.CStr(MainScrF.gTempMaskColorNo1) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(MainScrF.gTempMaskColorNo2) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(MainScrF.gTempLineColorNo) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		// Only the inner field list is encoded, so the command code stays readable in front of it.
		// gInd closes the message.
		lSendData = "I02" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		// The game-server port is used here, while BetResult uses the race port and the ranch
		// calls use the ranch port.
		NetF.NetConnect (gServerIP, gServerCurPort, lSendData, 30);
	}
	
	/// <summary>
	/// On success it stores the new credits and the three confirmed colours and sets
	/// gChangeColorConfirm. On error 2 it reloads two of the horse's stored values from the reply
	/// before saying the colour cannot be changed.
	/// </summary>
	public static void Result_ItemChangeColor(string lData){
		string lRet = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lRet = PubF.gGDArr [0];
		
		if (lRet == "E") {
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			
			double lMsgNo = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			if (lMsgNo == 1){
				//Need Credits
				PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCredits",PubF.CStr(PubF.gCredits)),1);
			}else if(lMsgNo == 2){
				// Error 2 overwrites gHORHB and gHORHC for the selected horse with the server's
				// values, so the client matches the server even though nothing changed.
				PubF.gHORHB[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				PubF.gHORHC[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Item_CannotChangeColor"),1);
			}
		}else if (lRet != String.Empty) {
			if (lRet == "C" && gTranRetry < 2) {
				gTranRetry = gTranRetry + 1;
				gTranReset = false;
				gConnectType = "I02";
				gNetProcessStartAgain = true;
			}else{
				CheckStandardError (lRet, lData);
			}
		}else if (lRet == String.Empty){
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			
			// Reads credits first, then mark colour 1, mark colour 2 and line colour, which is the
			// order the request sent them in.
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORMarkColor1[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORMarkColor2[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gHORLineColor[MainScrF.gSelectHorseNo] = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			
			MainScrF.gChangeColorConfirm = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Item_ChangeColorFinish"),1);
		}
	}

	/// <summary>
	/// Asks the race server to settle the payout for the race in MainScrF.gBetRaceCount, gBetRaceNo
	/// and gBetServerNo, as command E02A.
	/// </summary>
	public static void BetResult(){
		string lSendData = string.Empty;
		//Request
		lSendData = "E02A" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;//Rnd No
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(MainScrF.gBetRaceCount) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(MainScrF.gBetRaceNo) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(MainScrF.gBetServerNo) + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "E02A" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		// Sent to gRaceCurPort, not gServerCurPort.
		NetF.NetConnect (gServerIP, gRaceCurPort, lSendData, 30);
	}
	/// <summary>
	/// Every path that ends the exchange clears MainScrF.gCheckBetting. The "C" retry path leaves
	/// it set, because another reply is still expected.
	/// </summary>
	public static void Result_BetResult(string lData){
		string lRet = String.Empty;
		int lArrNo = 0;
		
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lRet = PubF.gGDArr [0];
		Debug.Log ("lData=" + lData);
		if (lRet == "E") {
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			
			double lMsgNo = PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			//Msg : Pay NOT Confirm
			if (lMsgNo == 1){
				// Codes 1 and 2 show the same message and read no further fields.
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_PayNotConfirm"),1);
			}else if (lMsgNo == 2){
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_PayNotConfirm"),1);
				//Msg : Hava Not pay
			}else if (lMsgNo == 3){
				// Code 3 carries credits and special points. Codes 3, 4 and 5 all mark the race as
				// paid through UpdateBettingPaid, so the payout is not asked for again.
				PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				PubF.gSpecialPoint = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				MainScrF.UpdateBettingPaid(MainScrF.gBetRaceCount,MainScrF.gBetRaceNo);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_Already"),1);
				//Msg : Cancel race
			}else if (lMsgNo == 4){
				PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
				MainScrF.UpdateBettingPaid(MainScrF.gBetRaceCount,MainScrF.gBetRaceNo);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_RaceCacnel"),1);
				//Msg : Not win pay
			}else if(lMsgNo == 5){
				MainScrF.UpdateBettingPaid(MainScrF.gBetRaceCount,MainScrF.gBetRaceNo);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Bet_NotWinPay"),1);
			}
			// Runs after any "E" code, including codes the chain above does not list.
			MainScrF.gCheckBetting = false;
		}else if (lRet != String.Empty) {
			if (lRet == "C" && gTranRetry < 2) {
				gTranRetry = gTranRetry + 1;
				gTranReset = false;
				// The retry stores "E02" as the connect type while the request itself is built as
				// "E02A".
				gConnectType = "E02";
				gNetProcessStartAgain = true;
			}else{
				CheckStandardError (lRet, lData);
				MainScrF.gCheckBetting = false;
			}
		}else if (lRet == String.Empty){
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			
			// Success payload holds 25 fields: three point values, three result numbers, eight
			// payouts, the tierce flag and tierce payout, then nine bet amounts.
			PubF.gCredits = (long)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gSpecialPoint = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetSpecialPoint = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			
			MainScrF.gBetResultNo1 = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetResultNo2 = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetResultNo3 = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;

			// Payouts come in order win, place 1 to 3, Q, then PQ 1 to 3, and are stored as
			// floats.
			MainScrF.gBetWinPay = (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPlacePay1= (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPlacePay2= (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPlacePay3= (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetQPay= (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPQPay1= (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPQPay2 = (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPQPay3 = (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;

			// gBetTierceOpen is read as an int just before the tierce payout.
			MainScrF.gBetTierceOpen = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetTPay = (float)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			
			// Bet amounts follow in the same order as the payouts, with the tierce bet last.
			MainScrF.gBetWinBet = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPlaceBet1= (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPlaceBet2 = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPlaceBet3= (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetQBet= (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPQBet1= (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPQBet2 = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetPQBet3 = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			MainScrF.gBetTBet= (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;

			// The race is marked paid before the screen changes, so the settled state is in place
			// when screen 6 draws.
			MainScrF.UpdateBettingPaid(MainScrF.gBetRaceCount,MainScrF.gBetRaceNo);
			
			MainScrF.gMainScreen = 6;//Show Betting Screen

			MainScrF.gCheckBetting = false;
			
			// Raising this flag after the betting screen is chosen lets the ranking view follow
			// once the result is shown.
			AllRankingF.gReadyShowAllRanking = true;
		}
	}
	
	/// <summary>
	/// Sends Q01 with the Facebook user ID from FBF.gFBMeID so the server can record the share.
	/// </summary>
	public static void FacebookShare(){
		string lSendData = string.Empty;
		//Request
		lSendData = "Q01" + PubF.gSep;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep;//Rnd No
		lSendData = lSendData + PubF.gVersion + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData = lSendData + PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData = lSendData + PubF.gPWD + PubF.gSep;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep;
		lSendData = lSendData + PubF.CStr(gTranNo) + PubF.gSep;
		lSendData = lSendData + FBF.gFBMeID + PubF.gSep;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep;
		lSendData = lSendData + gConnectTime + PubF.gSep;
		lSendData = "Q01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect (gServerIP, gServerCurPort, lSendData, 30);
	}
	/// <summary>
	/// An "E" reply is ignored without a message. Success updates the share state and four user
	/// item counts and asks the Facebook view to close.
	/// </summary>
	public static void Result_FacebookShare(string lData){
		string lRet = String.Empty;
		int lArrNo = 0;

		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lRet = PubF.gGDArr [0];
		
		if (lRet == "E") {
			return;
		}else if (lRet != String.Empty) {
			if (lRet == "C" && gTranRetry < 2) {
				gTranRetry = gTranRetry + 1;
				gTranReset = false;
				gConnectType = "Q01";
				gNetProcessStartAgain = true;
			}else{
				CheckStandardError (lRet, lData);
			}
		}else if (lRet == String.Empty){
			PubF.gArr = PubF.getData2(lData, PubF.gSep);
			lArrNo = 0;
			
			// gUserItem is filled at indexes 1 to 4; index 0 is not touched here.
			PubF.gFBShare = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gUserItem[1] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gUserItem[2] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gUserItem[3] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			PubF.gUserItem[4] = (int)PubF.ArrayNum(PubF.gArr,lArrNo);lArrNo+=1;
			
			// Set before the message box opens, so the Facebook view can close while the message
			// shows.
			FacebookF.gCloseFacebook = true;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_ShareSuccess"),1);
		}
	}
	
	/// <summary>
	/// A bid at the horse auction for BuyHorseF.gBuyHorseQty horses (1 or 10).
	/// </summary>
	public static void RanchBuyHorse()
	{
		// Unlike the I02, E02A and Q01 requests, this payload has no RndShortStrNo field.
		string lSendData = "B02" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.gPWD + PubF.gSep;
		lSendData += PubF.gLoginCode + PubF.gSep;
		// The quantity goes before the transaction number.
		lSendData += PubF.CStr(BuyHorseF.gBuyHorseQty) + PubF.gSep;
		lSendData += PubF.CStr(gTranNo) + PubF.gSep;
		lSendData += gConnectCheckKey + PubF.gSep;
		lSendData += gConnectTime + PubF.gSep;
		lSendData = "B02" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		// All ranch commands (B01, B02, B08) go to gRanchCurPort.
		NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
	}

	/// <summary>
	/// E: 1 not enough diamonds (gCoin) · 2 ranch full (ranch horses, maximum) · 3 nothing at
	/// auction. Success: gCoin · gRanchHorse · gDailyEventsCount[23] · event points · count ·
	/// count × BUYHORSE. A new owner's first horse takes the game on to the ranch.
	/// </summary>
	public static void Result_RanchBuyHorse(string lData)
	{
		// i is the read position in PubF.gArr. The handler reads from index 0 right after
		// RanchReply, so the payload fields are expected to be there already.
		int i = 0;
		// RanchReply takes the command code as well; reply codes other than "E" and empty lead to
		// nothing more in this handler.
		string lReturn = RanchReply(lData, "B02");
		if (lReturn == "E")
		{
			// Index 0 holds the error number, and any extra fields for it start at index 1.
			int lCode = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			if (lCode == 1)
			{
				PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("User_NoCoin", PubF.CStr(PubF.gCoin)), 1);
			}
			else if (lCode == 2)
			{
				// Code 2 reads the current ranch count and then the maximum; only the maximum is
				// shown.
				PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, i);
				i++;
				PubF.gMaxRanchHorse = (int)PubF.ArrayNum(PubF.gArr, i);
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_Full", PubF.CStr(PubF.gMaxRanchHorse)), 1);
			}
			else if (lCode == 3)
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("BuyHorse_NoHorse"), 1);
			}
		}
		else if (lReturn == string.Empty)
		{
			// Collects the new horses' names for the message.
			string lNames = string.Empty;
			PubF.gCoin = (long)PubF.ArrayNum(PubF.gArr, i);
			i++;
			PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			PubF.gDailyEventsCount[23] = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			// The owner's running auction event points, which Result_RanchEventBuyHorse later
			// shows against gBuyHorse_TopPoint.
			BuyHorseF.gBuyHorse_TotalPoint = (long)PubF.ArrayNum(PubF.gArr, i);
			i++;
			// The horse count sets how many horse records follow. Each record fills BuyHorseF slot
			// lNo, starting at 1.
			BuyHorseF.gBuyHorseCount = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			// Each AddHorseToRanchList call returns the index just past its 16 fields, so records
			// are read one after another. For example, two horses take indexes 5 to 20 and 21 to
			// 36.
			for (int lNo = 1; lNo <= BuyHorseF.gBuyHorseCount; lNo++)
			{
				i = AddHorseToRanchList(i, lNo);
				// Joins names with commas and no leading comma: two horses named A and B give
				// "A,B".
				lNames += (lNo > 1 ? "," : string.Empty) + BuyHorseF.gBuyHorseName[lNo];
			}
			BuyHorseF.SortBuyHorseRecord();
			// gNewUser 2 means this is the first purchase in the new-owner flow. The state moves
			// to 3 and the ranch scene loads in place of the message.
			if (PubF.gNewUser == 2)
			{
				PubF.gNewUser = 3;
				LoadingBoxF.GoScene("Ranch");
			}
			else
			{
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_NewHorseAdd", PubF.CStr(BuyHorseF.gBuyHorseCount), lNames), 1);
			}
		}
	}

	/// <summary>
	/// Takes the auction event's horse, which the top tier of points earns.
	/// </summary>
	public static void RanchEventBuyHorse()
	{
		// The payload holds only the login fields and the transaction number, because the server
		// decides which event horse is given.
		string lSendData = "B01" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.gPWD + PubF.gSep;
		lSendData += PubF.gLoginCode + PubF.gSep;
		lSendData += PubF.CStr(gTranNo) + PubF.gSep;
		lSendData += gConnectCheckKey + PubF.gSep;
		lSendData += gConnectTime + PubF.gSep;
		lSendData = "B01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
	}

	/// <summary>
	/// E: 1 not enough points (the owner's points) · 2 already taken. Success: gift taken ·
	/// gRanchHorse · BUYHORSE.
	/// </summary>
	public static void Result_RanchEventBuyHorse(string lData)
	{
		// Error 1 refreshes the owner's point total and shows it beside the required top point.
		// Error 2 marks the gift as taken. Success adds one horse to slot 1.
		int i = 0;
		string lReturn = RanchReply(lData, "B01");
		if (lReturn == "E")
		{
			int lCode = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			if (lCode == 1)
			{
				BuyHorseF.gBuyHorse_TotalPoint = (long)PubF.ArrayNum(PubF.gArr, i);
				// The required value comes from gBuyHorse_TopPoint already held on the client;
				// only the total is read from the reply.
				MsgBoxF.Start_MsgBox(TxtF.getMsg("BuyHorse_NotEnoughPoint", PubF.CStr(BuyHorseF.gBuyHorse_TopPoint), PubF.CStr(BuyHorseF.gBuyHorse_TotalPoint)), 1);
			}
			else if (lCode == 2)
			{
				// Set to 1 on the client so the gift shows as taken.
				BuyHorseF.gBuyHorseRecord_Gift_Get = 1;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("BuyHorse_GiftGot"), 1);
			}
		}
		else if (lReturn == string.Empty)
		{
			// On success the taken flag comes from the server, not from a fixed 1.
			BuyHorseF.gBuyHorseRecord_Gift_Get = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			// Always slot 1, and gBuyHorseCount is then set to 1 so the purchase record has a
			// count that matches.
			i = AddHorseToRanchList(i, 1);
			BuyHorseF.gBuyHorseCount = 1;
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Ranch_NewHorseAdd", "1", BuyHorseF.gBuyHorseName[1]), 1);
		}
	}

	/// <summary>
	/// Moves the selected ranch horse to the stable under the name typed (RanchF.gInputHorseName).
	/// </summary>
	public static void RanchToRace()
	{
		// Command B08. The horse is named by SelectedRanchID and the new name is sent as
		// gStrToUTF8 of RanchF.gInputHorseName.
		string lSendData = "B08" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.gPWD + PubF.gSep;
		lSendData += PubF.gLoginCode + PubF.gSep;
		lSendData += PubF.CStr(gTranNo) + PubF.gSep;
		// No gSep follows this call here, unlike every other field.
		lSendData += SelectedRanchID();
		lSendData += PubF.gStrToUTF8(RanchF.gInputHorseName) + PubF.gSep;
		lSendData += gConnectCheckKey + PubF.gSep;
		lSendData += gConnectTime + PubF.gSep;
		lSendData = "B08" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;
		NetF.NetConnect(gServerIP, gRanchCurPort, lSendData, 30);
	}

	/// <summary>
	/// E: 1 stable full (gMaxHorse). Success: gHorse · gRanchHorse · HORSEREC of the horse, which
	/// leaves the ranch list and joins the stable. A new owner goes on to the stable.
	/// </summary>
	public static void Result_RanchToRace(string lData)
	{
		// On success the horse leaves the ranch list and its record is read into the stable data.
		// A new owner at state 5 goes on to the main screen.
		int i = 0;
		string lReturn = RanchReply(lData, "B08");
		if (lReturn == "E")
		{
			// Skips index 0, the error number, without checking it: any "E" reply is treated as
			// stable full, with the limit at index 1.
			i++;
			PubF.gMaxHorse = (int)PubF.ArrayNum(PubF.gArr, i);
			MsgBoxF.Start_MsgBox(TxtF.getMsg("Horse_Full", PubF.CStr(PubF.gMaxHorse)), 1);
		}
		else if (lReturn == string.Empty)
		{
			PubF.gHorse = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			PubF.gRanchHorse = (int)PubF.ArrayNum(PubF.gArr, i);
			i++;
			// ChangeHorseInfo reads the transferred horse's record from index 2 onward; true and 0
			// are passed as given.
			i = ChangeHorseInfo(i, true, 0);
			// The list entry is found through gRanchSortNo of the current selection, so
			// gRanchSelect must still point at the transferred horse when the reply arrives.
			RanchF.DeleteRanchList(PubF.ObjVal(RanchF.gRanchSortNo[RanchF.gRanchSelect]), true);
			// gNewUser 5 is the stable step of the new-owner flow; it becomes 6 and the main
			// screen loads.
			if (PubF.gNewUser == 5)
			{
				PubF.gNewUser = 6;
				LoadingBoxF.GoScene("MainScr");
			}
		}
	}

	/// <summary>
	/// lNo is the read position in PubF.gArr and lHorseNo the BuyHorseF slot to fill. Reads 16
	/// fields, appends one entry to every RanchF array, selects that entry and returns lNo advanced
	/// by 16.
	/// </summary>
	public static int AddHorseToRanchList(int lNo,int lHorseNo){

		// The horse ID and lHNo are not kept in BuyHorseF; they are written only to the ranch list
		// below.
		long lHORID = (long)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		int lHNo = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseGrade[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseGradePer[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseName[lHorseNo] =(string)PubF.ArrayStr(PubF.gArr,lNo,true);lNo+=1;
		BuyHorseF.gBuyHorseHR[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseHair[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		Debug.Log ("gBuyHorseHR=" + BuyHorseF.gBuyHorseHR[lHorseNo].ToString ());
		Debug.Log ("gBuyHorseHair=" + BuyHorseF.gBuyHorseHair[lHorseNo].ToString ());
		BuyHorseF.gBuyHorseSex[lHorseNo] = (string)PubF.ArrayStr(PubF.gArr,lNo,false);lNo+=1;
		BuyHorseF.gBuyHorseMinDistance[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseMaxDistance[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseRunningMethod[lHorseNo] = (string)PubF.ArrayStr(PubF.gArr,lNo,false);lNo+=1;
		BuyHorseF.gBuyHorseFather[lHorseNo] =(string)PubF.ArrayStr(PubF.gArr,lNo,true);lNo+=1;
		BuyHorseF.gBuyHorseMother[lHorseNo] =(string)PubF.ArrayStr(PubF.gArr,lNo,true);lNo+=1;
		BuyHorseF.gBuyHorseBorn[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		BuyHorseF.gBuyHorseNoofMonth[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		// This is the last of the 16 fields, and the returned index points just after it.
		BuyHorseF.gBuyHorseNotTransfer[lHorseNo] = (int)PubF.ArrayNum(PubF.gArr,lNo);lNo+=1;
		
		//Add horse to Ranch List
		if (RanchF.gRanchID.length <= 0){ RanchF.PushRanchList();}
		// Together with the empty-list check just above, an empty list gets two PushRanchList
		// calls, so the first horse is not written to the slot created by the extra call.
		RanchF.PushRanchList();
		// Every field below writes to the last index, length - 1, so all RanchF arrays must grow
		// together in PushRanchList.
		RanchF.gRanchID[RanchF.gRanchID.length - 1] = lHORID;
		RanchF.gRanchHHCNo[RanchF.gRanchID.length - 1] = lHNo;
		// The sort number starts equal to the entry's own index.
		RanchF.gRanchSortNo[RanchF.gRanchID.length - 1] = (RanchF.gRanchID.length-1);
		RanchF.gRanchName[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseName[lHorseNo];
		RanchF.gRanchGrade[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseGrade[lHorseNo];
		RanchF.gRanchGradePer[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseGradePer[lHorseNo];
		// Grade times 100 plus the grade percent: grade 3 at 45 percent gives 345, so grade
		// decides the order while the percent stays below 100.
		RanchF.gRanchSortGrade[RanchF.gRanchID.length - 1] = (BuyHorseF.gBuyHorseGrade[lHorseNo] * 100) + PubF.ObjVal(BuyHorseF.gBuyHorseGradePer[lHorseNo]);
		RanchF.gRanchSex[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseSex[lHorseNo];
		// Only "M" maps to 1; any other sex string, empty included, maps to 2.
		if (object.Equals(RanchF.gRanchSex[RanchF.gRanchID.length - 1], "M")){
			RanchF.gRanchSexInt[RanchF.gRanchID.length - 1] = 1;
		}else{
			RanchF.gRanchSexInt[RanchF.gRanchID.length - 1] = 2;
		}
		RanchF.gRanchMinDistance[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseMinDistance[lHorseNo];
		RanchF.gRanchMaxDistance[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseMaxDistance[lHorseNo];
		// Joins the two distances as text and turns them back into a number: 1200 and 2400 give
		// 12002400, so the minimum distance leads the value.
		RanchF.gRanchDistance[RanchF.gRanchID.length - 1] = PubF.Val(PubF.CStr(RanchF.gRanchMinDistance[RanchF.gRanchID.length - 1]) + PubF.CStr(RanchF.gRanchMaxDistance[RanchF.gRanchID.length - 1]));
		RanchF.gRanchRunningMethod[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseRunningMethod[lHorseNo];
		RanchF.gRanchFather[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseFather[lHorseNo];
		RanchF.gRanchMother[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseMother[lHorseNo];
		RanchF.gRanchBorn[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseBorn[lHorseNo];
		RanchF.gRanchNoofMonth[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseNoofMonth[lHorseNo];
		// Counters and status start at 0 for a newly added horse.
		RanchF.gRanchCoinChamp_Count[RanchF.gRanchID.length - 1] = 0;
		RanchF.gRanchHR[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseHR[lHorseNo];
		RanchF.gRanchHair[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseHair[lHorseNo];
		RanchF.gRanchNotTransfer[RanchF.gRanchID.length - 1] = BuyHorseF.gBuyHorseNotTransfer[lHorseNo];
		RanchF.gRanchTransferHorse[RanchF.gRanchID.length - 1] = 0;
		RanchF.gRanchStatus[RanchF.gRanchID.length - 1] = 0;
		// A large y value for the list's scroll position.
		RanchF.gRanchScrollPos.y = 100000;
		// The new horse becomes the selection, so a later RanchToRace without a new pick acts on
		// it.
		RanchF.gRanchSelect = RanchF.gRanchID.length - 1;
		return lNo;
	}
}
