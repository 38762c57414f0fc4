/*
 * Builds the client's account login and account recovery requests and applies the server's login
 * reply to the game's shared static state. UserLogin and UserRecover each join fixed-position
 * fields with PubF.gSep, pass that body through PubF.EncodeStr, prefix a plain request code and
 * end the frame with PubF.gInd before handing it to NetF.NetConnect. Result_UserLogin splits the
 * reply into a prefix and a payload. An "E" prefix shows a login error, any other non-empty prefix
 * goes to CheckStandardError, and an empty prefix carries a long positional record that is read
 * into PubF and other static classes. That record also sets the ports that later requests use.
 */
using UnityEngine;
using UnityScript.Lang;

// NetProcessF
public partial class NetProcessF : MonoBehaviour
{
	#region new userLogin
	/// <summary>
	/// Sends the login request to gServerIP on gServerCurPort. The server reads the body by
	/// position, so appending, removing or reordering any line shifts every field after it. The
	/// RndShortStrNo values hold fixed slots like the others.
	/// </summary>
	public static void UserLogin()
	{
		string vSendData = string.Empty;
		// gDeviceID is refreshed from the device identifier on every call, capped at 100
		// characters, before it is appended further down.
		PubF.gDeviceID = PubF.Left( SystemInfo.deviceUniqueIdentifier, 100 );
		// The body begins with the same code as the outer frame, so the code appears again inside
		// the encoded part.
		vSendData = "U01" + PubF.gSep;
		vSendData += PubF.RndShortStrNo() + PubF.gSep;
		vSendData += PubF.gVersion + PubF.gSep;
		vSendData += PubF.RndShortStrNo() + PubF.gSep;
		vSendData += PubF.CStr( PubF.gLang ) + PubF.gSep;
		// The device language is capped at 20 characters and the device name below at 50. Longer
		// values are cut rather than rejected.
		vSendData += PubF.Left( PubF.gDeviceLang, 20 ) + PubF.gSep;
		vSendData += PubF.CStr( PubF.gUserID ) + PubF.gSep;
		vSendData += PubF.gPWD + PubF.gSep;
		// Only the user name goes through gStrToUTF8. The other text fields are appended unchanged
		// or through CStr.
		vSendData += PubF.gStrToUTF8( PubF.gUserName ) + PubF.gSep;
		vSendData += PubF.CStr( PubF.gGirlNo ) + PubF.gSep;
		vSendData += PubF.CStr( PubF.gUserRegion ) + PubF.gSep;
		vSendData += PubF.CStr( PubF.gDeviceType ) + PubF.gSep;
		vSendData += PubF.Left( PubF.gDevice, 50 ) + PubF.gSep;
		vSendData += PubF.Left( PubF.gDeviceID, 100 ) + PubF.gSep;
		vSendData += PubF.RndShortStrNo() + PubF.gSep;
		// These class fields are appended last. Like every other field they are followed by gSep,
		// so the body ends with a separator.
		vSendData += gConnectCheckKey + PubF.gSep;
		vSendData += gConnectTime + PubF.gSep;
		// Only the body is encoded. The request code and first separator stay in plain text in
		// front of it, and gInd closes the frame.
		vSendData = "U01" + PubF.gSep + ( PubF.EncodeStr( vSendData ) ) + PubF.gInd;
		NetF.NetConnect( gServerIP, gServerCurPort, vSendData, 30 );
	}

	/// <summary>
	/// Handles the reply to the login request. Element 0 of the split reply is the prefix that
	/// picks one of three branches, and element 1 is the payload those branches read.
	/// </summary>
	public static void Result_UserLogin( string lData )
	{
		string vResultPrefix = string.Empty;
		int vI = 0;
		int vJ = 0;
		int vK = 0;

		// The split result is kept in the shared PubF.gGDArr. lData is then replaced by element 1,
		// so every branch below works only on the payload.
		PubF.gGDArr = PubF.getData( lData, PubF.gSep ); // getData
		lData = PubF.gGDArr[1];
		vResultPrefix = PubF.gGDArr[0];

		Debug.Log( "Result_UserLogin=" + "E:" + vResultPrefix );

		// In the error branch, payload element 0 is a reason code compared as a string. A code not
		// listed below shows no message and leaves LoginScrF.gLoginScreen as it was.
		if ( vResultPrefix == "E" )
		{
			Array vArry = PubF.getData2( lData, PubF.gSep );
			object ErrType = PubF.ArrayStr( vArry, 0, false );
			// Codes 1 and 2 share the same message. Name-related codes (1, 2, 3, 20) return to
			// login screen 3, invite-code codes (4, 5, 6) to screen 4, and codes 7 and 8 to screen
			// 0.
			if ( object.Equals( ErrType, "1" ) || object.Equals( ErrType, "2" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_UserNameTooLong" ), 1 );
				LoginScrF.gLoginScreen = 3;
			}
			else if ( object.Equals( ErrType, "3" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_UserNameExists" ), 1 );
				LoginScrF.gLoginScreen = 3;
			}
			else if ( object.Equals( ErrType, "4" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_InviteCodeUsed" ), 1 );
				LoginScrF.gLoginScreen = 4;
			}
			else if ( object.Equals( ErrType, "5" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_InviteCodeNotExist" ), 1 );
				LoginScrF.gLoginScreen = 4;
			}
			else if ( object.Equals( ErrType, "6" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_InputInviteCode" ), 1 );
				LoginScrF.gLoginScreen = 4;
			}
			else if ( object.Equals( ErrType, "7" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_LangError" ), 1 );
				LoginScrF.gLoginScreen = 0;
			}
			else if ( object.Equals( ErrType, "8" ) )
			{
				// The maximum follows the reason code in this reply.
				vI += 1;
				// vI was 0, so this reads payload element 1. For payload fields "8" and "5", the
				// message is built with the argument "5".
				int vLng1 = (int)PubF.ArrayNum( vArry, vI );
				vI += 1;
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Login_MaxLogin", PubF.CStr( vLng1 ) ), 1 );
				LoginScrF.gLoginScreen = 0;
			}
			else if ( object.Equals( ErrType, "20" ) )
			{
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "InputName_InputEnglish" ), 1 );
				LoginScrF.gLoginScreen = 3;
			}
		}
		else if ( vResultPrefix != string.Empty )
		{
			// Every non-empty prefix other than "E" goes through CheckStandardError first. Prefix
			// "P" then also sets the delete-confirmation flag.
			CheckStandardError( vResultPrefix, lData, true );

			if ( vResultPrefix == "P" ) // Confirm Delete Acc
				LoginScrF.gConfirmDeleteReady = true;
		}
		else if ( vResultPrefix == string.Empty )
		{
			long vTimeLong = 0;
			System.DateTime vTime = System.DateTime.Now;
			long vRestartSec = 0;

			// An empty prefix means success. The payload is split into the shared PubF.gArr, and
			// every read below takes the next element through vI. The sequence of reads must match
			// the server's field order exactly, because one missing or extra increment misaligns
			// every later field.
			PubF.gArr = PubF.getData2( lData, PubF.gSep ); // getData2
			vI = 0;

			string vStr;

			// [DD1.0] check is nerwUser
			vStr = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			// Only an exact "N" marks a new user. Any other value, including an empty one, sets 0.
			if ( vStr == "N" )
				PubF.gNewUser = 1;
			else
				PubF.gNewUser = 0;

			// [DD1.1] port
			gServerCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// The reply replaces the stored ports, starting with gServerCurPort above. A later
			// UserLogin or UserRecover therefore connects on the port given here, while gServerIP
			// itself is never changed. Two addresses, gRecordIP and gMSGIP, sit among these ports.
			gPaymentCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gRecordIP = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			gRecordCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gGroupCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gOtherCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gRaceCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gBuyHorseCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gTrainingCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gRanchCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			gMSGIP = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			gMSGCurPort = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			// [DD1.2] user data
			Debug.Log( "1" );
			// The user ID and password from the reply overwrite the ones UserLogin sent, so the
			// next login sends these values.
			PubF.gUserID = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gPWD = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gLoginCode = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gUserName = (string)PubF.ArrayStr( PubF.gArr, vI, true );
			vI += 1; // not save in Unity
			PubF.gGirlNo = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gUserLoginGift = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gHaveDailyBonus = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gUserVIP = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gUserLevel = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gUserLevelPer = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gLastUpdateDate = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gCredits = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gCoin = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gSpecialPoint = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gActionCount = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			PubF.gActionRacNo = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gMaxActionPoint = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gMaxHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gNoofWeek = (float)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gExpiredRace = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gRanchHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gMaxRanchHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gBornHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gMaxBornHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserPayAmount = (float)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			Debug.Log( "2" );

			// This extra increment skips one reply field unread. The body, sleeve and cap groups
			// are each preceded by one such skipped field.
			vI += 1;
			PubF.gBodyStyle = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gBodyColour0 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gBodyColour1 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gBodyColour2 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			// Skips the field before the sleeve group.
			vI += 1;
			PubF.gSleeveStyle = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gSleeveColour0 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gSleeveColour1 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gSleeveColour2 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			// Skips the field before the cap group.
			vI += 1;
			PubF.gCapStyle = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gCapColour0 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gCapColour1 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gCapColour2 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			PubF.gUserFriend = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserAddFriend = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save
			PubF.gUserNoofRace = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserINT = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserG1 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserG2 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserG3 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserFirst = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserSecond = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserThird = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserFourth = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserLost = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserSpecialList = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gUserSpecialList2 = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gUserFullWin = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gUserFullWin2 = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			PubF.gUserNoofFullWin = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserNoofFullWin2 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			// cup
			PubF.gUserCupFull = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserCupINT = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserCupG1 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserCupG2 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserCupG3 = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserNoofTopTrainer = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserNoofTopHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// Slots 1 to 12 are filled and slot 0 is never written, so gUserTopCup needs at least
			// 13 elements.
			PubF.gUserTopCup[ 1 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 2 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 3 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 4 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 5 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 6 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 7 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 8 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 9 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 10 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 11 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserTopCup[ 12 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			Debug.Log( "3" );

			PubF.gUserNoofRacingResult = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserNoofBettingResult = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gGRPID = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gGRPPosition = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserFood1 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserFood15 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserFood16 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserFood17 = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// gUserItem is filled from slot 1 to 4 and needs at least 5 elements.
			PubF.gUserItem[ 1 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserItem[ 2 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserItem[ 3 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserItem[ 4 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum( PubF.gArr, vI );

			// This is the increment for gUserJockeyCoupon, placed after the blank line, so no
			// field is skipped here.
			vI += 1;
			PubF.gGroupAction = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gGroupMsg = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gFriendRequest = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gNewGift = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// The gift-connected flag is cleared only when the new-gift count is above zero. A
			// count of 0 leaves it unchanged.
			if ( PubF.gNewGift > 0 )
				PubF.gUserGiftConnected = false;
			PubF.gNewHorse = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gNewMail = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gNewUserMail = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gNewGroupMail = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// The three mail counts are copied into MailF, so both classes hold the same numbers
			// after login.
			MailF.gMailQty = PubF.gNewMail;
			MailF.gMailUserQty = PubF.gNewUserMail;
			MailF.gMailGroupQty = PubF.gNewGroupMail;

			PubF.gInAppSales = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;

			// Skips one more reply field unread before the region.
			vI += 1;
			PubF.gUserRegion = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1; // not save in Unity
			Debug.Log( "4" );

			// DailyEvent
			PubF.gDailyEventsCount[ 1 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			// The daily event counts fill slots 1 to 35 (35 fields), so gDailyEventsCount needs at
			// least 36 elements.
			vI += 1;
			PubF.gDailyEventsCount[ 2 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 3 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 4 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 5 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 6 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 7 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 8 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 9 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 10 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 11 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 12 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 13 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 14 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 15 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 16 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 17 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 18 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 19 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 20 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 21 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 22 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 23 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 24 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 25 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 26 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 27 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 28 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 29 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 30 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 31 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 32 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 33 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 34 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			PubF.gDailyEventsCount[ 35 ] = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			Debug.Log( "5" );

			// iRestart-Timer
			vRestartSec = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// The restart time is an absolute time on the device clock. For example, 3600 seconds
			// read at 10:00 gives 11:00, and 0 gives the current time.
			PubF.gRestartTime = System.DateTime.Now.AddSeconds( vRestartSec );

			// Mailbox : update mail
			PubF.gUSR_PAS_Item = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			PubF.gUserRecordRank = (long)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			// Mail VIP GIFT TW
			for ( vJ = 1; vJ <= 7; vJ++ )
			{
				// Reads seven consecutive strings into gVIPGift slots 1 to 7, advancing vI by
				// seven in total.
				PubF.gVIPGift[ vJ ] = (string)PubF.ArrayStr( PubF.gArr, vI, false );
				vI += 1;
			}

			PubF.gLinkIPAddress = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;
			Debug.Log( "PubF.gLinkIPAddress=" + PubF.gLinkIPAddress );

			int vBetLimit = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;
			// Only the value 1 turns off both betting and user recovery. Any other value,
			// including 0, turns both on.
			if ( vBetLimit == 1 )
			{
				PubF.gAllowBet = false;
				PubF.gAllowUserRecover = false;
			}
			else
			{
				PubF.gAllowBet = true;
				PubF.gAllowUserRecover = true;
			}

			PubF.gUserSetPassword = (int)PubF.ArrayNum( PubF.gArr, vI );
			vI += 1;

			// This is the last field read, so any elements after it in the reply are ignored.
			FBF.gFBMeID = (string)PubF.ArrayStr( PubF.gArr, vI, false );
			vI += 1;

			// Save Data
			SaveDataF.SaveSetting();
			// Both save calls run only after every field above has been read, so they see the
			// values from this reply.
			SaveDataF.DataSave();

			// LoadGirl runs after gGirlNo was set from the reply.
			PubF.LoadGirl(); // LoadGirl
			MailF.LoadMailFromPP();

			// clear hr info - newHorse.update
			MainScrF.ClearHorseInfo();
			// Each cached list is cleared and its last-number counter is reset to 0, so lists from
			// a previous session are not reused.
			PubF.gHorseInfoLastNo = 0;

			// clear ranch - ranchList
			RanchF.ClearRanchList();
			PubF.gRanchListLastNo = 0;

			// clear born list - bornList
			BreedF.ClearBornHorseList();
			PubF.gBornHorseListLastNo = 0;

			// clear friend - friendList
			FriendF.ClearFriendList();
			// The friend list and group update times are set ten minutes before now rather than to
			// the current time.
			FriendF.gFriendListUpdateTime = System.DateTime.Now.AddMinutes( -10 );

			// clear user group
			UserGroupF.gGroup_UpdateTime = System.DateTime.Now.AddMinutes( -10 );
			UserGroupF.gGroupInfo_InviteMemberRefresh = false;
			UserGroupF.gGroupInfo_GroupMemberRefresh = false;

			RaceF.getRaceList();
			PubF.LoadRaceNameTexture();

			// load jockey list older
			JockeyF.getJockeyList();

			// [DD1.4] load new info
			// coloursetTemplate
			ComHorseF.LoadColourSet();

			// Login screen 0 is set on both paths below.
			LoginScrF.gLoginScreen = 0; // open login page - update progress bg

			// A new user goes straight to the "UserInfo" scene with gHorseInfoConnected set.
			// Otherwise no scene changes here; gConnectType becomes "H01" and
			// gNetProcessStartAgain is raised, but no request is sent from this method.
			if ( PubF.gNewUser == 1 )
			{
				PubF.gHorseInfoConnected = true;
				// show horse info
				LoadingBoxF.GoScene( "UserInfo" );
			}
			else
			{
				// [DD2.0] getHorseInfo to check loginCode
				gConnectType = "H01";
				gNetProcessStartAgain = true;
			}

			PubF.Remain_Notification();

			// Flurry Record
			FlurryF.Flurry_setUserID( PubF.gUserID );
		}
	}
	#endregion

	/// <summary>
	/// Builds the recovery request in the same frame format as UserLogin, under its own code. It
	/// sends the IDs entered on the login screen and none of the device or profile fields that
	/// login sends, though gDeviceID is still refreshed.
	/// </summary>
	public static void UserRecover()
	{
		string vSendData = string.Empty;
		PubF.gDeviceID = PubF.Left( SystemInfo.deviceUniqueIdentifier, 100 );
		vSendData = "U02" + PubF.gSep;
		vSendData += PubF.RndShortStrNo() + PubF.gSep; //Check Key 1
		vSendData += PubF.RndShortStrNo() + PubF.gSep;
		vSendData += PubF.gVersion + PubF.gSep;
		vSendData += PubF.CStr( PubF.gLang ) + PubF.gSep;
		vSendData += PubF.CStr( PubF.gDeviceType ) + PubF.gSep;
		vSendData += PubF.RndShortStrNo() + PubF.gSep; //Check Key 2
		// The recovery ID and password from LoginScrF are appended exactly as stored, with no CStr
		// or UTF-8 conversion.
		vSendData += LoginScrF.gRecoverUserID + PubF.gSep;
		vSendData += LoginScrF.gRecoverUserPWD + PubF.gSep;
		vSendData += gConnectCheckKey + PubF.gSep;
		vSendData += gConnectTime + PubF.gSep;
		// As in UserLogin, only the body is encoded, behind a plain request code and separator,
		// and gInd ends the frame.
		vSendData = "U02" + PubF.gSep + ( PubF.EncodeStr( vSendData ) ) + PubF.gInd;
		NetF.NetConnect( gServerIP, gServerCurPort, vSendData, 30 );
	}
}
