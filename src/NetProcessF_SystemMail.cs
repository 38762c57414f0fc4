/*
 * Runs the friend-confirm, friend-delete and system-mail network exchanges for NetProcessF. Send
 * methods join session fields from PubF with gSep, encode the joined text behind a plain command
 * prefix and hand it to NetF.NetConnect. The matching Result_ methods split each reply into a
 * status and a payload, then read payload fields in a fixed order using a running lPos index. An
 * empty status means success and updates the shared static arrays in FriendF and MailF plus PubF
 * counters, and the mail results also persist through SaveDataF. "E" is an error status, the
 * friend results re-run their request on "C" while gTranRetry is below 2, and other statuses go to
 * CheckStandardError.
 */
using UnityEngine;
using System;
using System.Text;											// For StringBuilder


public partial class NetProcessF : MonoBehaviour 
{
	/// <summary>
	/// On success, appends one friend record to the end of the parallel FriendF arrays and reads
	/// its fields in the exact order the server sends them, since lPos moves one field per read.
	/// Reordering, adding or dropping any read shifts every later field, down to the coin balance.
	/// </summary>
	public static void Result_FriendRequestConfirm( string lData ){
		//Confirm friend request , result---------------
		//	E	from server
		//		Error code
		//
		//	blank	from server
		//		true if success , false if not
		// 		lData = true
		
		string	lRes = string.Empty ;
		int		lPos = 0 ;
		
		// getData puts the status at index 0 and the rest of the reply at index 1, and lData is
		// reused to hold that payload.
		PubF.gGDArr = PubF.getData( lData, PubF.gSep ) ;
		lData = PubF.gGDArr[1] ;
		lRes = PubF.gGDArr[0] ;

		if ( lRes == "E" ) {
			//String ErrCode
			PubF.gArr = PubF.getData2( lData, PubF.gSep ) ;
			lPos = 0 ;
			// Only the first payload field is read, as the numeric error code.
			double lErrNo = PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			
			Debug.Log( "lErrNo=" + lErrNo ) ;
			// Codes other than 1, 2 and 3 show no message box and are only logged.
			if ( lErrNo == 1 ) {
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Friend_IDNotFound" ) , 1 ) ;
			}
			else if ( lErrNo == 2 ) {
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Friend_IDError" ) , 1 ) ;
			}
			else if ( lErrNo == 3 ) {
				MsgBoxF.Start_MsgBox( TxtF.getMsg( "Friend_UserFull" ) , 1 ) ;
			}
		}
		else if ( lRes != string.Empty ) {
			//cannot connect or server connection timeout
			if ( lRes == "C" && gTranRetry < 2 ) {
				// Sets the connect type to F05 and raises gNetProcessStartAgain, so this confirm
				// is re-run. Once gTranRetry reaches 2, a further "C" status is passed to
				// CheckStandardError instead.
				gTranRetry ++ ;
				gTranReset = false ;
				gConnectType = "F05" ;
				gNetProcessStartAgain = true ;
			}
			else CheckStandardError( lRes , lData ) ;
		}
		else if ( lRes == string.Empty ) {
			Debug.Log( "Result_FriendList OK" ) ;
			int i = 0 ;
			int lLen = 0 ;
			
			PubF.gArr = PubF.getData2( lData, PubF.gSep ) ;
			lPos = 0 ;
			// PushFriendList grows every friend array by one, and lLen = length - 1 is the new
			// slot that the reads below fill.
			FriendF.PushFriendList() ;
			lLen = FriendF.gFriend_UserID.length - 1 ;
			FriendF.gFriend_UserID[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_FBID[ lLen ]						= PubF.ArrayStr ( PubF.gArr , lPos , false ) ;	lPos ++ ;
			FriendF.gFriend_Name[ lLen ]						= PubF.ArrayStr ( PubF.gArr , lPos , true ) ;	lPos ++ ;
			FriendF.gFriend_BodyStyle[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_BodyColour0[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_BodyColour1[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_BodyColour2[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_SleeveStyle[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_SleeveColour0[ lLen ]				= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_SleeveColour1[ lLen ]				= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_SleeveColour2[ lLen ]				= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CapStyle[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CapColour0[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CapColour1[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CapColour2[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;

			FriendF.gFriend_CurPoint[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CurG1[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CurG2[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CurG3[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			// Builds a text sort key from four values. Each value gets leading zeros and
			// PubF.Right keeps the last five characters, so the key is 20 fixed-width characters
			// that compare as text in numeric order. Example: point 42, G1 7, G2 0 and G3 123 give
			// "00042000070000000123".
			FriendF.gFriend_CurRecordSort[ lLen ]				= PubF.Right( "00000".ToString() + PubF.CStr( FriendF.gFriend_CurPoint[ lLen ] ), 5).ToString() ;
			FriendF.gFriend_CurRecordSort[ lLen ]				= FriendF.gFriend_CurRecordSort[ lLen ] + PubF.Right( "00000".ToString() + PubF.CStr( FriendF.gFriend_CurG1[ lLen ] ), 5 ).ToString() ;
			FriendF.gFriend_CurRecordSort[ lLen ]				= FriendF.gFriend_CurRecordSort[ lLen ] + PubF.Right( "00000".ToString() + PubF.CStr( FriendF.gFriend_CurG2[ lLen ] ), 5 ).ToString() ;
			FriendF.gFriend_CurRecordSort[ lLen ]				= FriendF.gFriend_CurRecordSort[ lLen ] + PubF.Right( "00000".ToString() + PubF.CStr( FriendF.gFriend_CurG3[ lLen ] ), 5 ).ToString() ;

			FriendF.gFriend_INT[ lLen ]							= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_G1[ lLen ]							= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_G2[ lLen ]							= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_G3[ lLen ]							= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_First[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_Second[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_Third[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_Fourth[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_Lost[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			// Same fixed-width key scheme with 8 characters per value over seven values: INT, G1,
			// G2, G3, Second, Third and Fourth. First and Lost are read above but are not part of
			// this key.
			FriendF.gFriend_RecordSort[ lLen ]					= PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_INT[ lLen ] ), 8).ToString() ;
			FriendF.gFriend_RecordSort[ lLen ]					= FriendF.gFriend_RecordSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_G1[ lLen ] ), 8 ).ToString() ;
			FriendF.gFriend_RecordSort[ lLen ]					= FriendF.gFriend_RecordSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_G2[ lLen ] ), 8 ).ToString() ;
			FriendF.gFriend_RecordSort[ lLen ]					= FriendF.gFriend_RecordSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_G3[ lLen ] ), 8 ).ToString() ;
			FriendF.gFriend_RecordSort[ lLen ]					= FriendF.gFriend_RecordSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_Second[ lLen ] ), 8 ).ToString() ;
			FriendF.gFriend_RecordSort[ lLen ]					= FriendF.gFriend_RecordSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_Third[ lLen ] ), 8 ).ToString() ;
			FriendF.gFriend_RecordSort[ lLen ]					= FriendF.gFriend_RecordSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_Fourth[ lLen ] ), 8 ).ToString() ;

			FriendF.gFriend_CupINT[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CupG1[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CupG2[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_CupG3[ lLen ]						= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			// Cup key with four 8-character parts, for example CupINT 3 and the rest 0 give
			// "00000003" followed by 24 zeros.
			FriendF.gFriend_CupSort[ lLen ]						= PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_CupINT[ lLen ] ), 8 ).ToString() ;
			FriendF.gFriend_CupSort[ lLen ]						= FriendF.gFriend_CupSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_CupG1[ lLen ] ), 8).ToString() ;
			FriendF.gFriend_CupSort[ lLen ]						= FriendF.gFriend_CupSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_CupG2[ lLen ] ), 8).ToString() ;
			FriendF.gFriend_CupSort[ lLen ]						= FriendF.gFriend_CupSort[ lLen ] + PubF.Right( "00000000".ToString() + PubF.CStr( FriendF.gFriend_CupG3[ lLen ] ), 8).ToString() ;

			FriendF.gFriend_NoofFullWin[ lLen ]					= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_NoofTopTrainer[ lLen ]				= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			FriendF.gFriend_NoofTopHorse[ lLen ]				= PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;

			// The last two fields update the player's own state rather than the friend record:
			// daily event counter 11 and the coin balance.
			PubF.gDailyEventsCount[11]							= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			PubF.gCoin											= (long)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;

			// Sorting runs after the new slot is filled so the appended friend moves to its
			// ordered place. gFriend_ReloadTex is then raised for the reordered list.
			FriendF.SortFriendList( FriendF.gFriend_SortBy ) ;

			FriendF.gFriend_ReloadTex = true ;

			//remove from TempFriend list ( gFriendRequest_UserID[ i ] )
			PubF.gUserFriend ++ ;
			// Starts at 1 and compares IDs as strings with gConfirmFriend_UserID. Only the first
			// matching pending request is removed.
			for ( i = 1 ; i < FriendF.gFriendRequest_UserID.length ; i ++ ){
				if ( FriendF.gConfirmFriend_UserID == PubF.CStr( FriendF.gFriendRequest_UserID[ i ]) ) {
					FriendF.DeleteFriendRequestList( i ) ;
					break ;
				}
			}
			
			// Lowers the pending-request count by one, clamped so it never goes below zero.
			PubF.gUserAddFriend -- ;
			if ( PubF.gUserAddFriend < 0 ) PubF.gUserAddFriend = 0 ;
		}
	}
	
	/// <summary>
	/// Builds the F06 delete request. gDeleteFriend_UserID names the target, and
	/// gDeleteFriend_RequestFriend tells whether it is a pending request (1) or an existing friend.
	/// Result_FriendDelete reads both fields again, so they must keep their values until the reply
	/// arrives.
	/// </summary>
	public static void FriendDelete(){
		//Delete friend request , send-----------------
		//	sServerIP+"F06¦"+vRndS+"¦"+gVersion+"¦"+gLang+"¦"+gDeviceType+"¦"+gUserID+"¦"+gPWD+"¦"+gLoginCode+"¦"+pDeviceLoginUserID+"¦"+pDeviceFriendUserID+"¦"+pDeleteType+"¦"++"¦"+pDeviceMD5Key+"^"		
		//Delete friend request , result---------------
		//	E	from server
		//		Error code
		//
		//	blank	from server
		//		gUserFriend
		//		gUserAddFriend							:no of friend request
		
		string 	lSendData = string.Empty ;
		
		lSendData = "F06" + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + PubF.gVersion + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gLang ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gDeviceType ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gUserID ) + PubF.gSep ;
		lSendData = lSendData + PubF.gPWD + PubF.gSep ;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep ;
		lSendData = lSendData + FriendF.gDeleteFriend_UserID + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( FriendF.gDeleteFriend_RequestFriend ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( gTranNo ) + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep ;
		lSendData = lSendData + gConnectTime + PubF.gSep ;
		
		// The assembled text, which already starts with "F06", is encoded as a whole and wrapped
		// in a second plain "F06" prefix and the gInd terminator.
		lSendData = "F06" + PubF.gSep + PubF.EncodeStr( lSendData ) + PubF.gInd ;
		NetF.NetConnect( gServerIP, gGroupCurPort , lSendData , 30 ) ;	
	}
	
	/// <summary>
	/// An "E" status returns silently with no message. On success the server sends the friend count
	/// and the pending-request count, which replace the local counters before the local list entry
	/// is removed.
	/// </summary>
	public static void Result_FriendDelete( string lData ){
		
		string	lRes = string.Empty ;
		int		lPos = 0 ;
		int		i = 0 ;
		
		PubF.gGDArr = PubF.getData( lData, PubF.gSep ) ;
		lData = PubF.gGDArr[1] ;
		lRes = PubF.gGDArr[0] ;
		
		if ( lRes == "E" ) return ;
		else if ( lRes != string.Empty ) {
			//cannot connect or server connection timeout
			if ( lRes == "C" && gTranRetry < 2 ) {
				gTranRetry ++ ;
				gTranReset = false ;
				gConnectType = "F06" ;
				gNetProcessStartAgain = true ;
			}
			else CheckStandardError( lRes , lData ) ;
		}
		else if ( lRes == string.Empty ) {
			Debug.Log( "Result_FriendDelete ok" ) ;
			
			PubF.gArr = PubF.getData2( lData, PubF.gSep ) ;
			lPos = 0 ;

			PubF.gUserFriend 						= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			PubF.gUserAddFriend 					= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			
			// A value of 1 removes the entry from the pending-request list. Any other value
			// removes it from the friend list, which is then re-sorted and flagged for texture
			// reload.
			if ( FriendF.gDeleteFriend_RequestFriend == 1 ) {
				//remove from TempFriend list ( gFriendRequest_UserID[ i ] )
				for ( i = 1 ; i < FriendF.gFriendRequest_UserID.length ; i ++ ){
					if ( FriendF.gDeleteFriend_UserID == PubF.CStr( FriendF.gFriendRequest_UserID[ i ]) ) {
						FriendF.DeleteFriendRequestList( i ) ;
						break ;
					}
				}
			} else {
				//remove from friend list ( gFriend_UserID[ i ] )
				for ( i = 1 ; i < FriendF.gFriend_UserID.length ; i ++ ){
					if ( FriendF.gDeleteFriend_UserID == PubF.CStr( FriendF.gFriend_UserID[ i ]) ) {
						FriendF.DeleteFriendList( i ) ;
						FriendF.SortFriendList( FriendF.gFriend_SortBy ) ;
						FriendF.gFriend_ReloadTex = true ;
						break ;
					}
				}
			}
		}
	}

	/// <summary>
	/// Sends M01A with the highest system, user and group mail IDs that Result_MailSystemList last
	/// recorded, along with the login fields. It goes to gOtherCurPort, not the group port that
	/// FriendDelete uses.
	/// </summary>
	public static void MailSystemList() {
		//Mail System List						M01-----------
		//	sServerIP+"M01¦"+vRndS+"¦"+gVersion+"¦"+gLang+"¦"+gDeviceType+"¦"+vRndS+"¦"+pUserID+"¦"+pDeviceMD5Key+"^"
		//		pDeviceMD5Key  -> sender's MD5Key

		string lSendData = string.Empty ;
		
		lSendData = "M01A" + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + PubF.gVersion + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gLang ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gDeviceType ) + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gUserID ) + PubF.gSep ;
		lSendData = lSendData + PubF.gPWD + PubF.gSep ;
		lSendData = lSendData + PubF.gLoginCode + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gLastMailSysNo ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gLastMailUserNo ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gLastMailGroupNo ) + PubF.gSep ;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep ;
		lSendData = lSendData + gConnectTime + PubF.gSep ;
		
		Debug.Log( "PubF.gLastMailSysNo=" + PubF.gLastMailSysNo ) ;
		lSendData = "M01A" + PubF.gSep + PubF.EncodeStr( lSendData ) + PubF.gInd ;

		NetF.NetConnect( gServerIP , gOtherCurPort, lSendData, 30 ) ;		
	}
	
	/// <summary>
	/// Payload layout is a more-pages flag, three unread counts, the mail count, and then seven
	/// fields per mail. Each mail is merged into the MailF arrays by ID: a known ID overwrites its
	/// slot and a new ID is appended. A "C" status is not retried here and goes straight to
	/// CheckStandardError.
	/// </summary>
	public static void Result_MailSystemList( string lData ) {
		//Mail System List						M01-----------
		//	if pRes <> "E" then
		//		pRet =  pRes & pSep & pRet  

		string	lRes = string.Empty ;
		int		i ;
		int		j ;
		int		lPos = 0 ;
		
		int		lMSNo = 0 ;
		
		long	lMailSysNo = 0 ;
		long	lMailUserNo = 0 ;
		long	lMailGroupNo = 0 ;
		
		long	lMailSysID = 0 ;
		long	lTime = 0 ;
		string	lMailDateTime = string.Empty ;
		int		lMailType = 0 ;
		string	lMailTitle = string.Empty ;
		int		lMailDetail = 0 ;
		long	lMailFromUserID = 0 ;
		string	lMailFromUserName = string.Empty ;
		int		lMailQty = 0 ;
		int		lGetMore = 0 ;
		
		PubF.gGDArr = PubF.getData( lData, PubF.gSep ) ;
		lData = PubF.gGDArr[1] ;
		lRes = PubF.gGDArr[0] ;
		
		if ( lRes == "E" ) return ;
		else if ( lRes != string.Empty ) {
			//database error or something wrong happen at backend server
			CheckStandardError( lRes , lData ) ;
		}
		else if ( lRes == string.Empty ) {
			PubF.gArr = PubF.getData2( lData, PubF.gSep ) ;
			
			lPos = 0 ;
			lGetMore = (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;			lPos ++ ;
			PubF.gNewMail 							= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			PubF.gNewUserMail						= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			PubF.gNewGroupMail						= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			MailF.gMailQty							= PubF.gNewMail ;
			MailF.gMailUserQty						= PubF.gNewUserMail ;
			MailF.gMailGroupQty						= PubF.gNewGroupMail ;
			
			lMailQty								= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
			if ( lMailQty > 0 ) {
				for ( i = 1 ; i <= lMailQty ; i ++ ) {
					lMailSysID						= (long)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
					// lTime is an offset in seconds that is added to the device's current time.
					// For example, -3600 yields a date one hour before now.
					lTime							= (long)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
					lMailType						= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
					lMailTitle						= (string)PubF.ArrayStr ( PubF.gArr , lPos , false );	lPos ++ ;
					lMailTitle						= TxtF.ChangeSystemMessage( lMailTitle ) ;
					lMailDetail						= (int)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
					lMailFromUserID					= (long)PubF.ArrayNum ( PubF.gArr , lPos ) ;	lPos ++ ;
					lMailFromUserName				= (string)PubF.ArrayStr ( PubF.gArr , lPos , true );	lPos ++ ;
					
					// Reset for each mail, because 0 means "not found": the search below starts at
					// slot 1.
					lMSNo = 0 ;
					DateTime lDateTime ;
					lDateTime = DateTime.Now ;
					lDateTime = lDateTime.AddSeconds( lTime ) ;
					
					lMailDateTime = PubF.DateToStr( lDateTime ) ;

					// Tracks the largest ID per mail type, for example type-2 IDs 15 and 9 on one
					// page leave lMailUserNo at 15. Mail of other types is stored but not tracked.
					if ( lMailType == 1 ) {
						if ( lMailSysID > lMailSysNo ) lMailSysNo = lMailSysID ;
					} else if ( lMailType == 2 ) {
						if ( lMailSysID > lMailUserNo ) lMailUserNo = lMailSysID ;
					} else if ( lMailType == 3 ) {
						if ( lMailSysID > lMailGroupNo ) lMailGroupNo = lMailSysID ;
					}

					// Linear search over slots 1 to length-1. The stored ID is converted to long
					// before comparing it with the new one.
					for ( j = 1 ; j <= MailF.gMASID.length - 1 ; j ++ ) {
						if ( lMailSysID == Convert.ToInt64( MailF.gMASID[ j ] ) ) {
							lMSNo = j ;
							break ;
						}	
					}	
						
					// New mail is appended after PushMailSystem with status 0, and only that slot
					// is saved.
					if ( lMSNo == 0 ) {
						MailF.PushMailSystem() ;
						MailF.gMASID[ MailF.gMASID.length - 1 ]					= lMailSysID ;
						MailF.gMASDateTime[ MailF.gMASID.length - 1 ]			= lMailDateTime ;
						MailF.gMASType[ MailF.gMASID.length - 1 ]				= lMailType ;
						MailF.gMASTitle[ MailF.gMASID.length - 1 ]				= lMailTitle ;
						MailF.gMASDetail[ MailF.gMASID.length - 1 ]				= lMailDetail ;
						MailF.gMASFromUserID[ MailF.gMASID.length - 1 ]			= lMailFromUserID ;
						MailF.gMASFromUserName[ MailF.gMASID.length - 1 ]		= lMailFromUserName ;
						MailF.gMASStatus[ MailF.gMASID.length - 1 ]				= 0 ;
						Debug.Log( ( MailF.gMASID.length - 1 ).ToString() + "/" + lMailTitle ) ;
						SaveDataF.SaveMailSystemDetail( MailF.gMASID.length - 1 ) ;
					} else {
						// A mail that is already known gets its fields overwritten, and its sort
						// number and status are reset to 0. This applies even if
						// Result_MailSystemRead had set the status to 1.
						MailF.gMASSortNo[ lMSNo ]								= 0 ;
						MailF.gMASDateTime[ lMSNo ]								= lMailDateTime ;
						MailF.gMASType[ lMSNo ]									= lMailType ;
						MailF.gMASTitle[ lMSNo ]								= lMailTitle ;
						MailF.gMASDetail[ lMSNo ]								= lMailDetail ;
						MailF.gMASFromUserID[ lMSNo ]							= lMailFromUserID ;
						MailF.gMASFromUserName[ lMSNo ]							= lMailFromUserName ;
						MailF.gMASStatus[ lMSNo ]								= 0 ;
						SaveDataF.SaveMailSystemDetail( lMSNo ) ;
					}
				}
				
				//update last read S/N
				if ( lMailSysNo > 0 ) PubF.gLastMailSysNo = lMailSysNo ;
				// A tracker stays 0 when the page has no mail of that type, and then the stored ID
				// is kept. Otherwise the page's highest ID replaces the stored one without
				// comparing the two.
				if ( lMailUserNo > 0 ) PubF.gLastMailUserNo = lMailUserNo ;
				if ( lMailGroupNo > 0 ) PubF.gLastMailGroupNo = lMailGroupNo ;
				
				// Sorting and both saves happen only when the page held at least one mail.
				MailF.SortMailSystem() ;
				SaveDataF.SaveMailSystemList() ;
				SaveDataF.DataSave() ;
				
				Debug.Log( "Result_MailSystemList ok" ) ;
			}
		
			// When the server reports more pages, the request is re-run with the updated last IDs.
			// Only after the last page does the Mail scene open, with the default mail screen.
			if ( lGetMore == 1 ) {
				gConnectType = "M01" ;
				gNetProcessStartAgain = true ;
			} else {
				//go to next screen for nextconnect
				MailF.gConnectMail = true ;
				MailF.gMailScreen = MailF.gMailDefaultScreen ;
				
				LoadingBoxF.GoScene( "Mail" ) ;
			}
		}
	}

	/// <summary>
	/// Requests the body text of the mail at index MailF.gMailSystemArrNo, which the caller must
	/// set first. The field order differs from M01A, and the only identifying value sent is that
	/// mail's ID.
	/// </summary>
	public static void MailSystemRead() {
		//Mail System List                      M02A-----------
		//	if pRes <> "E" then
		//		pRet = pText		

		string lSendData = string.Empty ;
		
		lSendData = "M02A" + PubF.gSep ;
		lSendData = lSendData + PubF.gVersion + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + PubF.RndShortStrNo() + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gLang ) + PubF.gSep ;
		lSendData = lSendData + PubF.CStr( PubF.gDeviceType ) + PubF.gSep ;
		lSendData = lSendData + MailF.gMASID[ MailF.gMailSystemArrNo ] + PubF.gSep ;
		lSendData = lSendData + gConnectCheckKey + PubF.gSep ;
		lSendData = lSendData + gConnectTime + PubF.gSep ;
		
		Debug.Log( "lSendData=" + lSendData ) ;
		lSendData = "M02A" + PubF.gSep + PubF.EncodeStr( lSendData ) + PubF.gInd ;

		NetF.NetConnect( gServerIP , gOtherCurPort, lSendData, 30 ) ;	
	}
	
	/// <summary>
	/// Stores the text at index gMailSystemArrNo, so that index must not change between the request
	/// and this reply. The mail is then marked status 1, saved, and shown in a message box.
	/// </summary>
	public static void Result_MailSystemRead( string lData ) {
		//Mail System List						M02A-----------
		//	if pRes <> "E" then
		//		pRet = pText	
		
		string	lRes = string.Empty ;
		int 	lPos = 0 ;
		
		PubF.gGDArr = PubF.getData( lData, PubF.gSep ) ;
		lData = PubF.gGDArr[1] ;
		lRes = PubF.gGDArr[0] ;
		
		if ( lRes == "E" ) return ;
		else if ( lRes != string.Empty ) {
			//database error or something wrong happen at backend server
			CheckStandardError( lRes , lData ) ;
		} else if ( lRes == string.Empty ) {
			Debug.Log( "Result_MailSystemRead ok" ) ;
			
			PubF.gArr = PubF.getData2( lData, PubF.gSep ) ;
			lPos = 0 ;
			// The payload holds a single text field, which is passed through ChangeSystemMessage
			// just as titles are.
			MailF.gMASText[ MailF.gMailSystemArrNo ]= PubF.ArrayStr ( PubF.gArr , lPos , false ) ;	lPos ++ ;
			MailF.gMASText[ MailF.gMailSystemArrNo ]= TxtF.ChangeSystemMessage( (string)MailF.gMASText[ MailF.gMailSystemArrNo ] ) ;
			
			MailF.gMASStatus[ MailF.gMailSystemArrNo ]									= 1 ;
			SaveDataF.SaveMailSystemDetail( MailF.gMailSystemArrNo ) ;
			SaveDataF.DataSave() ;
			
			// Type-1 mail uses message-box style 16 when gAllowUserRecover is set. All other cases
			// use style 1.
			if ( Convert.ToInt32( MailF.gMASType[ MailF.gMailSystemArrNo ] ) == 1 ) {
				if ( PubF.gAllowUserRecover ) MsgBoxF.Start_MsgBox( (string)MailF.gMASText[ MailF.gMailSystemArrNo ] , 16 ) ;
				else MsgBoxF.Start_MsgBox( (string)MailF.gMASText[ MailF.gMailSystemArrNo ] , 1 ) ;
			} else {
				MsgBoxF.Start_MsgBox( (string)MailF.gMASText[ MailF.gMailSystemArrNo ] , 1 ) ;
			}
		}		
	}
}
