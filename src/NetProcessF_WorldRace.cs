/*
 * Sends the world-race list and entry requests ("W01" and "W02") and parses their replies into
 * shared static arrays that other screens read. WorldRaceList asks for the races open to the
 * selected horse. Result_WorldRaceList fills the RaceF.gRAW_* lists, selects race 1 and switches
 * the main screen. WorldRaceDetail enters that horse in the race at RaceListF.gSelectWorldRacNo,
 * so it relies on the list having been loaded first. Result_WorldRaceDetail either reacts to an
 * "E" reply code, or keeps the horse's old stats, stores the new ones, fills the per-runner
 * RaceF.gRAC_* and RunV arrays and loads the RaceCard scene. Every reply is read by position with
 * a running index, so the field order here must match the reply exactly.
 */
using UnityEngine;

public partial class NetProcessF : MonoBehaviour
{
  /// <summary>
  /// Parses the reply to the "W02" entry request. The reply starts with a status code: "E" means a
  /// numbered game error, any other non-empty code goes to CheckStandardError, and an empty code
  /// means the entry succeeded and the payload holds the whole race.
  /// </summary>
  public static void Result_WorldRaceDetail( string lData )
{
    int mi;
    string mGD = "";
    int i;

    // getData splits the reply into gGDArr. Element 0 selects the branch below, and lData is
    // reassigned to element 1, so from here on it holds only the payload.
    PubF.gGDArr = PubF.getData( lData, PubF.gSep );
    lData = PubF.gGDArr[ 1 ];
    mGD = PubF.gGDArr[ 0 ];

    // In an "E" reply the payload's first field is a numeric code. Some codes carry extra fields
    // after it, which update shared values before the message is shown.
    if ( mGD == "E" )
    {
        PubF.gArr = PubF.getData2( lData, PubF.gSep );
        mi = 0;
        // ArrayNum returns a double, so the code is compared against whole-number literals.
        // Reading it moves mi to 1, where any extra fields begin.
        double err = PubF.ArrayNum( PubF.gArr, mi );		mi++;
        // Codes 22 and 27 take the same path: they show the change-country message and set the
        // flag that makes the world race list refresh.
        if ( err == 22 )
        {
            MsgBoxF.Start_MsgBox( TxtF.getMsg( "WorldRace_ChangeCountry" ), 1 );
            RaceListF.gRefreshWorldRaceList = true;
        }
        else if ( err == 23 )
        {
            // Code 23 carries the user's current credit balance. It is stored in gCredits before
            // being formatted into the no-credits message, so the shown figure and the shared
            // balance agree.
            PubF.gCredits = (long)PubF.ArrayNum( PubF.gArr, mi );		mi++;
            MsgBoxF.Start_MsgBox(TxtF.getMsg( "User_NoCredits", PubF.CStr(PubF.gCredits) ), 1 );
		}
		else if ( err == 24 )
		{
			// Code 24 carries the jockey coupon count, which replaces gUserJockeyCoupon before the
			// message is shown.
			PubF.gUserJockeyCoupon = (int)PubF.ArrayNum( PubF.gArr, mi );			mi++;
			MsgBoxF.Start_MsgBox( TxtF.getMsg( "User_NoJockeyCoupon" ), 1 );
		}
		else if ( err == 25 )
		{
			// Code 25 carries two fields, the action count and then the action race number, in
			// that order. It opens the recover dialog instead of a message box.
			PubF.gActionCount = (long)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			PubF.gActionRacNo = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RecoverAPF.Start_RecoverAP();
		}
		else if ( err == 1 )
			MsgBoxF.Start_MsgBox( TxtF.getMsg( "Register_Message" + PubF.CStr( err ) ), 1 );
		else if ( err == 2 )
		{
			// For code 2, ChangeHorseInfo is given mi, which is 1 here (the position just after
			// the code), and the selected horse slot. The jockey lookup below then reads the
			// registered jockey id of that same slot.
			ChangeHorseInfo( mi, false, MainScrF.gSelectHorseNo );
			string jockeyname =	"";
			// The jockey name is looked up only when the registered id is above 0 and below the
			// length of gJOCName. For example, an id of 0, or an id equal to the array length,
			// leaves the name empty instead of indexing out of range.
			if ( 	PubF.ObjVal( PubF.gHORRegisterJOC_ID[ MainScrF.gSelectHorseNo ] ) > 0 
			 &&		PubF.ObjVal( PubF.gHORRegisterJOC_ID[ MainScrF.gSelectHorseNo ] ) < JockeyF.gJOCName.Length )
				jockeyname = JockeyF.gJOCName[ System.Convert.ToInt32( PubF.gHORRegisterJOC_ID[ MainScrF.gSelectHorseNo ] ) ];
			// The message gets two parameters: the selected horse's name and the jockey name,
			// which may be empty.
			MsgBoxF.Start_MsgBox( TxtF.getMsg( "Register_Message2", (string)PubF.gHORName[ MainScrF.gSelectHorseNo ], jockeyname ), 1 );
		}
		else if ( (err > 3  && err <= 11)  ||  (err >= 16 && err <= 19) )
		{
            // This branch covers codes 4 to 11 and 16 to 19. Because the code is a whole number,
            // err > 3 starts at 4. ChangeHorseInfo runs first, so for codes 4 and 5 the horse
            // point passed to the message is the value after that call.
            ChangeHorseInfo( mi, false, MainScrF.gSelectHorseNo );
            // The message key is "Register_Message" followed by the code. Only codes 4 and 5 add
            // the horse point as a parameter; the other codes in this range show the bare message.
            if(err == 4 || err == 5)
			    MsgBoxF.Start_MsgBox( TxtF.getMsg( "Register_Message" + PubF.CStr( err ), PubF.gHORPoint[ MainScrF.gSelectHorseNo ].ToString() ), 1 );
            else
			    MsgBoxF.Start_MsgBox( TxtF.getMsg( "Register_Message" + PubF.CStr( err ) ), 1 );
		}
		else if ( err == 27 )
		{
			// Code 27 repeats the handling of code 22: the same message and the same list refresh
			// flag.
			MsgBoxF.Start_MsgBox( TxtF.getMsg( "WorldRace_ChangeCountry" ), 1 );
			RaceListF.gRefreshWorldRaceList = true;
		}
    }
    else if ( mGD != "") 
        CheckStandardError( mGD, lData );
    else if ( mGD == "" )
    {
        // Success path. Every stat of the selected horse is copied into MainScrF.gOld_* first,
        // because the reads further down overwrite the same PubF.gHOR* slots. Moving this block
        // below those reads would make the old and new values identical.
        MainScrF.gOld_HORAge           = System.Convert.ToInt32( PubF.gHORAge[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORAgeCount      = System.Convert.ToInt64( PubF.gHORAgeCount[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORPoint         = System.Convert.ToInt32( PubF.gHORPoint[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORWeight        = System.Convert.ToInt32( PubF.gHORWeight[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORStarting      = System.Convert.ToInt32( PubF.gHORStarting[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORControl       = System.Convert.ToInt32( PubF.gHORControl[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORTurnRound     = System.Convert.ToInt32( PubF.gHORTurnRound[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORBornFlag      = System.Convert.ToInt32( PubF.gHORBornFlag[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORMaxSpeed      = System.Convert.ToInt32( PubF.gHORMaxSpeed[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORMinSpeed      = System.Convert.ToInt32( PubF.gHORMinSpeed[ MainScrF.gSelectHorseNo ] );
        // TopSpeed and RunningMethod are kept as strings, both here and when read from the reply.
        // Every other stat is converted to a number.
        MainScrF.gOld_HORTopSpeed      = (string)PubF.gHORTopSpeed[ MainScrF.gSelectHorseNo ];
        MainScrF.gOld_HORAllowTrain    = System.Convert.ToInt32( PubF.gHORAllowTrain[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORRunningMethod = (string)PubF.gHORRunningMethod[ MainScrF.gSelectHorseNo ];//RunningMethod
        MainScrF.gOld_HORFit           = System.Convert.ToInt32( PubF.gHORFit[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORSpeedPer      = System.Convert.ToInt32( PubF.gHORSpeedPer[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORPower         = System.Convert.ToInt32( PubF.gHORPower[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORHeart         = System.Convert.ToInt32( PubF.gHORHeart[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORClockwise     = System.Convert.ToInt32( PubF.gHORClockwise[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORCounterClock  = System.Convert.ToInt32( PubF.gHORCounterClock[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HOROblique       = System.Convert.ToInt32( PubF.gHOROblique[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORGreen         = System.Convert.ToInt32( PubF.gHORGreen[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORDirt          = System.Convert.ToInt32( PubF.gHORDirt[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORRain          = System.Convert.ToInt32( PubF.gHORRain[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORRMPos         = System.Convert.ToInt32( PubF.gHORRMPos[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORItemALevel    = System.Convert.ToInt32( PubF.gHORItemALevel[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORItemBLevel    = System.Convert.ToInt32( PubF.gHORItemBLevel[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORItemCLevel    = System.Convert.ToInt32( PubF.gHORItemCLevel[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORItemDLevel    = System.Convert.ToInt32( PubF.gHORItemDLevel[ MainScrF.gSelectHorseNo ] );
        // The six ratio values are stored as floats. The other old stats are ints, except
        // AgeCount, which is a long.
        MainScrF.gOld_HORSpeedRatio    = System.Convert.ToSingle( PubF.gHORSpeedRatio[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORPowerRatio    = System.Convert.ToSingle( PubF.gHORPowerRatio[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORStartingRatio = System.Convert.ToSingle( PubF.gHORStartingRatio[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORTurnRoundRatio= System.Convert.ToSingle( PubF.gHORTurnRoundRatio[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORControlRatio  = System.Convert.ToSingle( PubF.gHORControlRatio[ MainScrF.gSelectHorseNo ] );
        MainScrF.gOld_HORBornFlagRatio = System.Convert.ToSingle( PubF.gHORBornFlagRatio[ MainScrF.gSelectHorseNo ] );
        // The race card counters and the result counters are reset, so nothing from an earlier
        // race carries into this one.
        RaceCardF.gRaceCardCount       = 0;
        RaceCardF.gRaceCardGroup       = 0;
        RaceCardF.gRaceCardRacNo       = 0;                          
                                                                     
        MainScrF.gResult_RacCount      = 0;
        MainScrF.gResult_Group         = 0;		
        // The result race number comes from the first entry of the world race list, gRAW_No[1],
        // and not from the selected index.
        MainScrF.gResult_RacNo         = System.Convert.ToInt32( RaceF.gRAW_No[1] );
        
		// The payload is split again with getData2. Every field from here on is read from gArr at
		// mi, and mi goes up by one after each read.
		PubF.gArr = PubF.getData2( lData, PubF.gSep );
		mi = 0;
		// Racing data, the start flag and both seeds are cleared before the new race is read. The
		// server seed is then set again from the reply further down.
		RaceF.ClearRacingData();
		RaceF.gRaceStartCur = false;
		PubF.gRndSeed       = "";
		PubF.gRndServerSeed = "";
		
		// Results and win distances are zeroed from index 1 up. Runner slots are 1-based, so index
		// 0 is left as it is.
		for ( i = 1; i < RaceF.gRAC_Result.Length; i++ )
		{
		    RaceF.gRAC_Result[ i ]      = 0;
			RaceF.gRAC_WinDistance[ i ] = 0;
		}
		
		// User-level totals come first, in this fixed order: coin, credits, coupons, expired race,
		// action count and race number, race count and cup counts. The run number and the credit
		// and coin results follow.
		PubF.gCoin                 = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gCredits              = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;		
		PubF.gUserJockeyCoupon     = (int)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gExpiredRace          = (int)PubF.ArrayNum( PubF.gArr, mi );   mi++;
  	PubF.gActionCount          = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
	    PubF.gActionRacNo          = (int)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gUserNoofRace         = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gUserCupFull          = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gUserCupINT           = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gUserCupG1            = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gUserCupG2            = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		PubF.gUserCupG3            = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		MainScrF.gResult_RunNo     = (int)PubF.ArrayNum( PubF.gArr, mi );   mi++;	
		MainScrF.gResult_WinCredits= (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		MainScrF.gResult_WinCoin   = (int)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		MainScrF.gResult_ReduceJockeyCredits = (long)PubF.ArrayNum( PubF.gArr, mi );   mi++;
		// These four result values are not part of the reply and are set to zero here.
		MainScrF.gResult_SpecialCredits= 0;
		MainScrF.gResult_FullWinCredits= 0;
		MainScrF.gResult_GroupCredits  = 0;
		MainScrF.gResult_ReduceGroupCredits = 0;
		// mi is advanced without a read, so one field of the reply is passed over. Removing this
		// line would shift every later field by one position.
		mi++;			
		
		// The selected horse's new stats overwrite its PubF.gHOR* slots. The values from before
		// the race survive only in the gOld_* copies made above.
		PubF.gHORAge[ MainScrF.gSelectHorseNo ]           = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORPoint[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORWeight[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORStarting[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORControl[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORTurnRound[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORBornFlag[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;	
		PubF.gHORMaxSpeed[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORMinSpeed[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORTopSpeed[ MainScrF.gSelectHorseNo ] 	  = PubF.ArrayStr( PubF.gArr, mi, false ); 	mi++;		
		PubF.gHORGreen[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORDirt[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORRain[ MainScrF.gSelectHorseNo ]          = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORSpeedPer[ MainScrF.gSelectHorseNo ]      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORPower[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORHeart[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORClockwise[ MainScrF.gSelectHorseNo ]     = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORCounterClock[ MainScrF.gSelectHorseNo ]  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHOROblique[ MainScrF.gSelectHorseNo ]       = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORFit[ MainScrF.gSelectHorseNo ]           = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		// Ten flag values follow the stats. They are read in a different order from the stats they
		// are named after, so their position in the reply has to be kept exactly.
		PubF.gHORStartingFlag[ MainScrF.gSelectHorseNo ]  = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORControlFlag[ MainScrF.gSelectHorseNo ]   = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORTurnRoundFlag[ MainScrF.gSelectHorseNo ] = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORGreenFlag[ MainScrF.gSelectHorseNo ]     = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORDirtFlag[ MainScrF.gSelectHorseNo ]      = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORRainFlag[ MainScrF.gSelectHorseNo ]      = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORHeartFlag[ MainScrF.gSelectHorseNo ]     = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORClockwiseFlag[ MainScrF.gSelectHorseNo ] = PubF.ArrayNum( PubF.gArr, mi );	mi++;
		PubF.gHORCounterClockFlag[ MainScrF.gSelectHorseNo ]  = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORObliqueFlag[ MainScrF.gSelectHorseNo ]       = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORAllowTrain[ MainScrF.gSelectHorseNo ]    = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;		
		PubF.gHORRunningMethod[ MainScrF.gSelectHorseNo ] = PubF.ArrayStr( PubF.gArr, mi, false ); 	mi++;		
		PubF.gHORRMPos[ MainScrF.gSelectHorseNo ] 	      = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;		
		PubF.gHORItemALevel[ MainScrF.gSelectHorseNo ]    = PubF.ArrayNum( PubF.gArr, mi );		mi++;
	    PubF.gHORItemBLevel[ MainScrF.gSelectHorseNo ]    = PubF.ArrayNum( PubF.gArr, mi );		mi++;
	    PubF.gHORItemCLevel[ MainScrF.gSelectHorseNo ]    = PubF.ArrayNum( PubF.gArr, mi );		mi++;
	    PubF.gHORItemDLevel[ MainScrF.gSelectHorseNo ]    = PubF.ArrayNum( PubF.gArr, mi );		mi++;
		// Race counts, placings and cup counts for the horse are read next. Some of them are
		// copied into the player's own runner slot in the loop below.
		PubF.gHORNoofRace[ MainScrF.gSelectHorseNo ]      = PubF.ArrayNum( PubF.gArr, mi );     mi++;							
		PubF.gHORINT[ MainScrF.gSelectHorseNo ]           = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
		PubF.gHORG1[ MainScrF.gSelectHorseNo ]            = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
		PubF.gHORG2[ MainScrF.gSelectHorseNo ]            = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
		PubF.gHORG3[ MainScrF.gSelectHorseNo ]            = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
        PubF.gHORFirst[ MainScrF.gSelectHorseNo ]         = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
        PubF.gHORSecond[ MainScrF.gSelectHorseNo ]        = PubF.ArrayNum( PubF.gArr, mi );     mi++;
        PubF.gHORThird[ MainScrF.gSelectHorseNo ]         = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
        PubF.gHORFourth[ MainScrF.gSelectHorseNo ]        = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
		PubF.gHORLost[ MainScrF.gSelectHorseNo ]          = PubF.ArrayNum( PubF.gArr, mi );     mi++;												
		PubF.gHORCupINT[ MainScrF.gSelectHorseNo ]        = PubF.ArrayNum( PubF.gArr, mi );     mi++;
		PubF.gHORCupG1[ MainScrF.gSelectHorseNo ]         = PubF.ArrayNum( PubF.gArr, mi ); 	mi++;
		PubF.gHORCupG2[ MainScrF.gSelectHorseNo ]         = PubF.ArrayNum( PubF.gArr, mi );		mi++;
		PubF.gHORCupG3[ MainScrF.gSelectHorseNo ]         = PubF.ArrayNum( PubF.gArr, mi );     mi++;
		// The result list and jockey time are read as strings with ArrayStr's third argument set
		// to false. Names in the runner loop use true instead.
		PubF.gHORResultList[ MainScrF.gSelectHorseNo ]    = PubF.ArrayStr( PubF.gArr, mi, false ); 	mi++;																						
		PubF.gHORJockeyTime[ MainScrF.gSelectHorseNo ]    = PubF.ArrayStr( PubF.gArr, mi, false ); 	mi++;
		
		// Only daily event slots 1, 6, 26 and 28 are updated from the reply. All other slots keep
		// their values.
		PubF.gDailyEventsCount[ 1  ] = (int)PubF.ArrayNum( PubF.gArr, mi );     mi++;
		PubF.gDailyEventsCount[ 6  ] = (int)PubF.ArrayNum( PubF.gArr, mi );     mi++;
		PubF.gDailyEventsCount[ 26 ] = (int)PubF.ArrayNum( PubF.gArr, mi );     mi++;
		PubF.gDailyEventsCount[ 28 ] = (int)PubF.ArrayNum( PubF.gArr, mi );     mi++;
		// The register month is set to 1 locally; it is not read from the reply.
		PubF.gHORRegisterMonth[ MainScrF.gSelectHorseNo ] = 1;
		// The server seed is read from the reply. If that field is empty, a local seed from
		// RndSeed(200) takes its place and is logged, so later code never gets an empty server
		// seed.
		PubF.gRndServerSeed                               = (string)PubF.ArrayStr( PubF.gArr, mi, false );	mi++;		
		if(PubF.gRndServerSeed=="")
		{
		PubF.gRndServerSeed = PubF.RndSeed(200);
		Debug.Log(" PubF.gRndServerSeed=" + PubF.gRndServerSeed);
		}
		// The weather is stored in slot 1 of gRAW_Weather, and the runner count sets how many
		// runner blocks follow.
		RaceF.gRAW_Weather[ 1 ]                   		  = PubF.ArrayNum( PubF.gArr, mi );		mi++;
		RunV.gNoofRacingHorse                             = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
		
		i   = 1;
		int mi2;
		// i only counts the runner blocks. The slot each runner fills is the first field of its
		// block (mi2), so runners can arrive in any order. For example, with a count of 3 and slot
		// fields 2, 1, 3, the slots are filled in that order.
		while ( i <= RunV.gNoofRacingHorse )
		{
		    mi2 	                          		      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
 			// Fields that the reply does not carry (horse id, FBID, bet point, user name) are set
 			// explicitly for every runner. Other players' runners therefore get 0 or an empty
 			// string instead of a leftover value.
 			RaceF.gRAC_HOR_ID[ mi2 ]                      = 0;              
			RaceF.gRAC_USR_ID[ mi2 ]                      = (long)PubF.ArrayNum( PubF.gArr, mi );		mi++;
 			RaceF.gRAC_FBID[ mi2 ]                        = "";              
			RaceF.gRAC_JOC_ID[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_BetPoint[ mi2 ]                    = 0;                              
			RaceF.gRAC_DrawNo[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_Result[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			// The win distance is the only per-runner value stored as a float. The result and the
			// distance are logged for each runner.
			RaceF.gRAC_WinDistance[ mi2 ]                 = (float)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			Debug.Log("RaceF.gRAC_Result[x] =" + RaceF.gRAC_Result[ mi2 ])	;	

			RaceF.gRAC_HOR_Adj1[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Adj2[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Adj3[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Adj4[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Fire[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
 			RaceF.gRAC_USR_Name[ mi2 ]                    = "";
			RaceF.gRAC_USR_BodyStyle[ mi2 ]               = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_BodyColour0[ mi2 ]             = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_BodyColour1[ mi2 ]             = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_BodyColour2[ mi2 ]             = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_SleeveStyle[ mi2 ]             = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_SleeveColour0[ mi2 ]           = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_SleeveColour1[ mi2 ]           = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_SleeveColour2[ mi2 ]           = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_CapStyle[ mi2 ]                = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_CapColour0[ mi2 ]              = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_CapColour1[ mi2 ]              = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_USR_CapColour2[ mi2 ]              = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			// The user's race statistics are zeroed for every runner. Only the player's own slot
			// gets real values, in the block below.
			RaceF.gRAC_USR_INT[ mi2 ]                     = 0;
			RaceF.gRAC_USR_G1[ mi2 ]                      = 0;
			RaceF.gRAC_USR_First[ mi2 ]                   = 0;
			RaceF.gRAC_USR_NoofRace[ mi2 ]                = 0;
 			RaceF.gRAC_USR_NoofTopTrainer[ mi2 ]          = 0;
 			RaceF.gRAC_USR_NoofTopHorse[ mi2 ]            = 0;
 			
			// The horse name, father and mother are read with ArrayStr's third argument set to
			// true. All other string fields use false.
			RaceF.gRAC_HOR_Name[ mi2 ]                    = (string)PubF.ArrayStr( PubF.gArr, mi, true );	mi++;
			RaceF.gRAC_HOR_WT[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Point[ mi2 ]                   = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Age[ mi2 ]                     = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_NoofRace[ mi2 ]                = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Sex[ mi2 ]                     = (string)PubF.ArrayStr( PubF.gArr, mi, false );	mi++;
			RaceF.gRAC_HOR_Weight[ mi2 ]                  = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Starting[ mi2 ]                = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Control[ mi2 ]                 = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_TurnRound[ mi2 ]               = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_MaxSpeed[ mi2 ]                = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_MinSpeed[ mi2 ]                = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Condition[ mi2 ]               = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_TopSpeed[ mi2 ]                = (string)PubF.ArrayStr( PubF.gArr, mi, false );	mi++;
			RaceF.gRAC_HOR_Distance[ mi2 ]                = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_RunningMethod[ mi2 ]           = (string)PubF.ArrayStr( PubF.gArr, mi, false );	mi++;
			// Change-running-method starts at 0 for every runner and is not part of the reply.
			RaceF.gRAC_HOR_ChangeRunningMethod[ mi2 ]     = 0;
			RaceF.gRAC_HOR_RMPos[ mi2 ]                   = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Green[ mi2 ]                   = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Dirt[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Rain[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HR[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Hair[ mi2 ]                    = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HA[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HB[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HC[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HD[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HE[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HF[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HG[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HH[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HI[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HJ[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HK[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HL[ mi2 ]                      = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_HLColor[ mi2 ]                 = (int)PubF.ArrayNum( PubF.gArr, mi );		mi++;
 			RaceF.gRAC_HOR_BodyMark[ mi2 ]                = (string)PubF.ArrayStr(  PubF.gArr, mi, false );	mi++;
			RaceF.gRAC_HOR_MarkColor1[ mi2 ]              = (int)PubF.ArrayNum(  PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_MarkColor2[ mi2 ]              = (int)PubF.ArrayNum(  PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Pattern[ mi2 ]                 = (int)PubF.ArrayNum(  PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_PatternColor[ mi2 ]            = (int)PubF.ArrayNum(  PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_LineColor[ mi2 ]               = (int)PubF.ArrayNum(  PubF.gArr, mi );		mi++;
			RaceF.gRAC_HOR_Father[ mi2 ]                  = (string)PubF.ArrayStr( PubF.gArr, mi, true );	mi++;
			RaceF.gRAC_HOR_Mother[ mi2 ]                  = (string)PubF.ArrayStr( PubF.gArr, mi, true );	mi++;
		    RaceF.gRAC_HOR_NoofTrain1[ mi2 ]              = (int)PubF.ArrayNum (PubF.gArr, mi );		mi++;
		    RaceF.gRAC_HOR_NoofTrain2[ mi2 ]              = (int)PubF.ArrayNum(  PubF.gArr, mi );		mi++;
			// The top-horse, race statistics, group and cup fields are not in the runner block.
			// They stay zero or empty unless the block below fills them.
			RaceF.gRAC_HOR_TopHorse[ mi2 ]                = 0;
			RaceF.gRAC_HOR_INT[ mi2 ]                     = 0;
			RaceF.gRAC_HOR_G1[ mi2 ]                      = 0;
			RaceF.gRAC_HOR_First[ mi2 ]                   = 0;
			RaceF.gRAC_HOR_ResultList[ mi2 ]              = "";
			RaceF.gRAC_GRP_ID[ mi2 ]                      = 0;
			RaceF.gRAC_GRP_Position[ mi2 ]                = 0;
			RaceF.gRAC_GRP_Name[ mi2 ]                    = "";
			RaceF.gRAC_USR_TopCup1[ mi2 ]                 = 0;
			RaceF.gRAC_USR_TopCup2[ mi2 ]                 = 0;
			RaceF.gRAC_GRP_TopCup5[ mi2 ]                 = 0;
			RaceF.gRAC_GRP_TopCup6[ mi2 ]                 = 0;
			// This assignment does not depend on the runner, so it gives the same result however
			// many runners there are.
			RaceCardF.gJockeyGuideOpen                    = false;
			// When a runner belongs to the logged-in user, its silks, horse identity, looks,
			// parents and records are replaced with the local profile and the selected horse's
			// data. Fire is also forced to 0. Any other runner keeps what the reply sent.
			if ( RaceF.gRAC_USR_ID[ mi2 ] == PubF.gUserID )
			{
				RaceF.gRAC_USR_Name[ mi2 ]                = PubF.gUserName;
				RaceF.gRAC_USR_BodyStyle[ mi2 ]           = PubF.gBodyStyle;
				RaceF.gRAC_USR_BodyColour0[ mi2 ]         = PubF.gBodyColour0;
				RaceF.gRAC_USR_BodyColour1[ mi2 ]         = PubF.gBodyColour1;
				RaceF.gRAC_USR_BodyColour2[ mi2 ]         = PubF.gBodyColour2;
				RaceF.gRAC_USR_SleeveStyle[ mi2 ]         = PubF.gSleeveStyle;
				RaceF.gRAC_USR_SleeveColour0[ mi2 ]       = PubF.gSleeveColour0;
				RaceF.gRAC_USR_SleeveColour1[ mi2 ]       = PubF.gSleeveColour1;
				RaceF.gRAC_USR_SleeveColour2[ mi2 ]       = PubF.gSleeveColour2;
				RaceF.gRAC_USR_CapStyle[ mi2 ]            = PubF.gCapStyle;
				RaceF.gRAC_USR_CapColour0[ mi2 ]          = PubF.gCapColour0;
				RaceF.gRAC_USR_CapColour1[ mi2 ]          = PubF.gCapColour1;
				RaceF.gRAC_USR_CapColour2[ mi2 ]          = PubF.gCapColour2;
				// Only the user's own runner gets a real horse id. For every other runner it stays
				// 0, as set at the top of the block.
				RaceF.gRAC_HOR_ID[ mi2 ]                  = System.Convert.ToInt64( PubF.gHORID[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_Name[ mi2 ]                = (string)PubF.gHORName[ MainScrF.gSelectHorseNo ];
				RaceF.gRAC_HOR_Sex[ mi2 ]                 = (string)PubF.gHORSex[ MainScrF.gSelectHorseNo ];
				RaceF.gRAC_HOR_HR[ mi2 ]                  = System.Convert.ToInt32( PubF.gHORHR[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_Hair[ mi2 ]                = System.Convert.ToInt32( PubF.gHORHair[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_BodyMark[ mi2 ]            = (string)PubF.gHORBodyMark[ MainScrF.gSelectHorseNo ];
				RaceF.gRAC_HOR_MarkColor1[ mi2 ]          = System.Convert.ToInt32( PubF.gHORMarkColor1[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_MarkColor2[ mi2 ]          = System.Convert.ToInt32( PubF.gHORMarkColor2[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_Pattern[ mi2 ]             = System.Convert.ToInt32( PubF.gHORPattern[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_PatternColor[ mi2 ]        = System.Convert.ToInt32( PubF.gHORPatternColor[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_LineColor[ mi2 ]           = System.Convert.ToInt32( PubF.gHORLineColor[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_Father[ mi2 ]              = (string)PubF.gHORFather[ MainScrF.gSelectHorseNo ];
				RaceF.gRAC_HOR_Mother[ mi2 ]              = (string)PubF.gHORMother[ MainScrF.gSelectHorseNo ];
				RaceF.gRAC_USR_INT[ mi2 ]                 = PubF.gUserINT;
				RaceF.gRAC_USR_G1[ mi2 ]                  = PubF.gUserG1;
				RaceF.gRAC_USR_First[ mi2 ]               = PubF.gUserFirst;
				RaceF.gRAC_USR_NoofRace[ mi2 ]            = PubF.gUserNoofRace;
				RaceF.gRAC_USR_NoofTopTrainer[ mi2 ]      = PubF.gUserNoofTopTrainer;
				RaceF.gRAC_USR_NoofTopHorse[ mi2 ]        = PubF.gUserNoofTopHorse;
				RaceF.gRAC_HOR_Fire[ mi2 ]                = 0;
				RaceF.gRAC_HOR_TopHorse[ mi2 ]            = 0;
				RaceF.gRAC_HOR_INT[ mi2 ]                 = System.Convert.ToInt32( PubF.gHORINT[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_G1[ mi2 ]                  = System.Convert.ToInt32( PubF.gHORG1[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_First[ mi2 ]               = System.Convert.ToInt32( PubF.gHORFirst[ MainScrF.gSelectHorseNo ] );
				RaceF.gRAC_HOR_ResultList[ mi2 ]          = (string)PubF.gHORResultList[ MainScrF.gSelectHorseNo ];
			}
			
			// The silks are copied into RunV for every runner after the override above. That order
			// makes the player's own silks come from the profile; copying them earlier would show
			// the silks sent in the reply.
			RunV.gRacUserBodyStyle[ mi2 ]                 = RaceF.gRAC_USR_BodyStyle[ mi2 ];
			RunV.gRacUserBodyColour0[ mi2 ]               = RaceF.gRAC_USR_BodyColour0[ mi2 ];
			RunV.gRacUserBodyColour1[ mi2 ]               = RaceF.gRAC_USR_BodyColour1[ mi2 ];
			RunV.gRacUserBodyColour2[ mi2 ]               = RaceF.gRAC_USR_BodyColour2[ mi2 ];
			RunV.gRacUserSleeveStyle[ mi2 ]               = RaceF.gRAC_USR_SleeveStyle[ mi2 ];
			RunV.gRacUserSleeveColour0[ mi2 ]             = RaceF.gRAC_USR_SleeveColour0[ mi2 ];
			RunV.gRacUserSleeveColour1[ mi2 ]             = RaceF.gRAC_USR_SleeveColour1[ mi2 ];
			RunV.gRacUserSleeveColour2[ mi2 ]             = RaceF.gRAC_USR_SleeveColour2[ mi2 ];
			RunV.gRacUserCapStyle[ mi2 ]                  = RaceF.gRAC_USR_CapStyle[ mi2 ];
			RunV.gRacUserCapColour0[ mi2 ]                = RaceF.gRAC_USR_CapColour0[ mi2 ];
			RunV.gRacUserCapColour1[ mi2 ]                = RaceF.gRAC_USR_CapColour1[ mi2 ];
			RunV.gRacUserCapColour2[ mi2 ]                = RaceF.gRAC_USR_CapColour2[ mi2 ];
			
			// These log lines show each runner's colour, hair and parent values after any
			// override.
			Debug.Log( "RaceF.gRAC_HOR_HR[x] =" + RaceF.gRAC_HOR_HR[ mi2 ] );
			Debug.Log( "RaceF.gRAC_HOR_Hair[x] =" + RaceF.gRAC_HOR_Hair[ mi2 ] );
			Debug.Log( "RaceF.gRAC_HOR_Father[x] =" + RaceF.gRAC_HOR_Father[ mi2 ] );
			Debug.Log( "RaceF.gRAC_HOR_Mother[x] =" + RaceF.gRAC_HOR_Mother[ mi2 ] );
			i++;
        }
        Debug.Log( "Result_WorldRaceDetail ok" );
        
		// An analytics event is logged once, after all runner blocks have been read.
		FlurryF.Flurry_logEvent("Join single match");
        // The start flag, race type 2 and the world-race result flag are all set before GoScene is
        // called, so the RaceCard scene is requested with them already in place.
        RaceF.gRaceStartCur    = true;
        RaceCardF.gRaceCardRaceType = 2;		
        MainScrF.gWorldRaceResultOn = true;
        LoadingBoxF.GoScene("RaceCard");
    }
  }

	// ===========================================================
	// World race
	// ===========================================================

	public static void WorldRaceList()
	{
		// Builds the "W01" request for the world races open to the selected horse. It only reads,
		// so it carries no transaction number.
		string lSendData = string.Empty;

		// The request fields are joined with gSep in a fixed order: code, version, language,
		// device type, user id, a random short number, password, login code, horse id, connect
		// check key and connect time.
		lSendData  = "W01" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.RndShortStrNo() + PubF.gSep;
		lSendData += PubF.gPWD  + PubF.gSep;
		lSendData += PubF.gLoginCode  + PubF.gSep;
		// The horse id is taken from the slot currently selected on the main screen. The list
		// reply records this slot in gOldWorldRace_SelectHorseNo.
		lSendData += PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo]) + PubF.gSep;
		lSendData += gConnectCheckKey  + PubF.gSep;
		lSendData += gConnectTime  + PubF.gSep;

		// The field list, which already starts with "W01", is encoded with EncodeStr. It is then
		// prefixed with "W01" again in plain form and ended with gInd.
		lSendData = "W01" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		// The request goes to gServerIP on gRaceCurPort, the same address and port that the "W02"
		// entry request uses.
		NetF.NetConnect(gServerIP, gRaceCurPort, lSendData, 30);
	}

	/// <summary>
	/// Reads the world races into the gRAW_* lists from index 1 (index 0 is an empty entry), in the
	/// order: country, count, then per race number, name, distance, land, ground, racecourse,
	/// class, international flag, action point, register fee, first and second prize, weight.
	/// The entry dialog (main screen 16) shows race 1.
	/// </summary>
	public static void Result_WorldRaceList(string lData)
	{
		string lCode = string.Empty;
		int lNo = 0;
		int i = 0;
		int lCount = 0;

		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		lCode = PubF.gGDArr[0];
		// A non-empty status code is passed to CheckStandardError and the method returns. The race
		// lists, selection and screen are then left exactly as they were.
		if (lCode != string.Empty)
		{
			CheckStandardError(lCode, lData);
			return;
		}
		PubF.gArr = PubF.getData2(lData, PubF.gSep);
		lNo = 0;
		// The current country is read first and the race count second. These two fields come
		// before any per-race block.
		RaceF.gRAW_CurCountry = (int)PubF.ArrayNum(PubF.gArr, lNo);			lNo++;
		lCount = (int)PubF.ArrayNum(PubF.gArr, lNo);					lNo++;
		// The list is cleared and one entry is pushed for index 0 before the loop runs, so race i
		// lines up with list index i.
		RaceF.ClearRaceWorldList();
		RaceF.PushRaceWorldList();
		for (i = 1; i <= lCount; i++)
		{
			// Each race pushes one entry before its fields are written at index i. With the entry
			// pushed for index 0, a count of 3 fills indices 1 to 3.
			RaceF.PushRaceWorldList();
			RaceF.gRAW_No[i]              = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			// The name and racecourse are read with ArrayStr's third argument set to true. The
			// other race fields are numbers cast to int.
			RaceF.gRAW_Desc[i]            = PubF.ArrayStr(PubF.gArr, lNo, true);		lNo++;
			RaceF.gRAW_Distance[i]        = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_Land[i]            = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_Ground[i]          = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_Racecourse[i]      = PubF.ArrayStr(PubF.gArr, lNo, true);		lNo++;
			RaceF.gRAW_Class[i]           = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_Int[i]             = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_ActionPoint[i]     = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_RegisterCredits[i] = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_FirstCredits[i]    = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_SecondCredits[i]   = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
			RaceF.gRAW_WT[i]              = (int)PubF.ArrayNum(PubF.gArr, lNo);		lNo++;
		}
		// With no races the selection, the remembered horse and the main screen all stay as they
		// were. Only the country and the cleared list change.
		if (lCount > 0)
		{
			// Race 1 is selected by default. WorldRaceDetail sends gRAW_No at this index, so it
			// stays valid as long as the list holds at least one race.
			RaceListF.gSelectWorldRacNo = 1;
			// The horse slot the list was loaded for is remembered.
			MainScrF.gOldWorldRace_SelectHorseNo = MainScrF.gSelectHorseNo;
			MainScrF.gMainScreen = 16;
		}
	}

	/// <summary>
	/// Both the horse slot and the race index must point into lists that are already loaded. The
	/// race index comes from the list reply or from the user's later choice.
	/// </summary>
	public static void WorldRaceDetail()
	{
		// Builds the "W02" request that enters the selected horse in the chosen world race with the
		// chosen jockey; the reply carries the whole race.
		string lSendData = string.Empty;

		lSendData  = "W02" + PubF.gSep;
		lSendData += PubF.gVersion + PubF.gSep;
		lSendData += PubF.CStr(PubF.gLang) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lSendData += PubF.CStr(PubF.gUserID) + PubF.gSep;
		lSendData += PubF.RndShortStrNo() + PubF.gSep;
		lSendData += PubF.gPWD  + PubF.gSep;
		lSendData += PubF.gLoginCode  + PubF.gSep;
		// This request carries the transaction number gTranNo, which the "W01" list request does
		// not.
		lSendData += PubF.CStr(gTranNo)  + PubF.gSep;
		lSendData += PubF.CStr(PubF.gHORID[MainScrF.gSelectHorseNo]) + PubF.gSep;
		// The race sent is the number stored at the selected index, not the index itself. For
		// example, selecting index 2 sends gRAW_No[2].
		lSendData += PubF.CStr(RaceF.gRAW_No[RaceListF.gSelectWorldRacNo]) + PubF.gSep;
		// The jockey id is taken from RaceListF.gSelectJockeyID as it stands when the request is
		// built.
		lSendData += PubF.CStr(RaceListF.gSelectJockeyID) + PubF.gSep;
		lSendData += gConnectCheckKey  + PubF.gSep;
		lSendData += gConnectTime  + PubF.gSep;

		// As with "W01", the field list is encoded and wrapped with a plain "W02" prefix and the
		// gInd terminator.
		lSendData = "W02" + PubF.gSep + PubF.EncodeStr(lSendData) + PubF.gInd;

		NetF.NetConnect(gServerIP, gRaceCurPort, lSendData, 30);
	}
}
