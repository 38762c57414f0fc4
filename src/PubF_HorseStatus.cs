public partial class PubF : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Maps running methods 1 to 4 onto rising top-speed values in steps of 100, so method 3 gives
	/// 3700. Any other value, including 0 or a negative, falls through every branch and returns 0.
	/// Callers should not treat 0 as a real speed.
	/// </summary>
	public static int getMaxTopSpeed( int lRunningMethod ){
		int lRunningSpeed = default(int);
		
		if( lRunningMethod == 1 ){
			lRunningSpeed = 3500;
		}else if( lRunningMethod == 2 ){
			lRunningSpeed = 3600;
		}else if( lRunningMethod == 3 ){
			lRunningSpeed = 3700;
		}else if( lRunningMethod == 4 ){
			lRunningSpeed = 3800;
		}
		
		return lRunningSpeed;
	}
	/// <summary>
	/// Any digit outside 0 to 9, such as -1 or 10, falls back to the texture at index 0 instead of
	/// indexing out of range. A multi-digit number has to be split into single digits before it is
	/// passed here.
	/// </summary>
	public static UnityEngine.Texture2D TexDigit( int lDigit ){
		return (((lDigit >= 0) && (lDigit <= 9))) ? (TexPT_digi[lDigit]) : (TexPT_digi[0]);
	}
	/// <summary>
	/// Turns a signed aptitude value into a letter grade. Every value of 2 or above is "S", and
	/// every value below -1 is "C". For example, 5 gives "S" and -3 gives "C".
	/// </summary>
	public static string getGreenGrade( int lGreen ){
		string lStr = string.Empty;
		
		if( lGreen >= 2 ){
			lStr = "S";
		}else if( lGreen == 1 ){
			lStr = "A+";
		}else if( lGreen == 0 ){
			lStr = "A";
		}else if( lGreen == -1 ){
			lStr = "B";
		}else{
			lStr = "C";
		}
		
		return lStr;
	}
	/// <summary>
	/// Uses a wider scale than the other grade methods. 3 and 4 both give "A+", and "S" needs 5 or
	/// more. Zero and every negative value give "C".
	/// </summary>
	public static string getDirtGrade( int lDirt ){
		string lStr = string.Empty;
		
		if( lDirt >= 5 ){
			lStr = "S";
		}else if( (lDirt == 3) || (lDirt == 4) ){
			lStr = "A+";
		}else if( lDirt == 2 ){
			lStr = "A";
		}else if( lDirt == 1 ){
			lStr = "B";
		}else{
			lStr = "C";
		}
		
		return lStr;
	}
	/// <summary>
	/// Uses the same shape as the other grades, with "S" at 4 or above. For example, 3 gives "A+"
	/// and 0 gives "C".
	/// </summary>
	public static string getRainGrade( int lRain ){
		string lStr = string.Empty;
		
		if( lRain >= 4 ){
			lStr = "S";
		}else if( lRain == 3 ){
			lStr = "A+";
		}else if( lRain == 2 ){
			lStr = "A";
		}else if( lRain == 1 ){
			lStr = "B";
		}else{
			lStr = "C";
		}
		
		return lStr;
	}
	/// <summary>
	/// Looks only at the first character of the period code that Left returns. Any character other
	/// than "1", "2" or "3", or an empty code, returns an empty string.
	/// </summary>
	public static string getPeriod( string lPeriod ){
		string lStr = string.Empty;
		string lDay = Left( lPeriod, 1 );
		
		if( lDay == "1"){
			lStr = TxtF.Horse_PeriodType1;
		}else if( lDay == "2" ){
			lStr = TxtF.Horse_PeriodType2;
		}else if( lDay == "3" ){
			lStr = TxtF.Horse_PeriodType3;
		}
		
		return lStr;
	}
	/// <summary>
	/// Gives the display text for the status numbers that CheckHorseStatus returns. Values outside
	/// 1 to 3 return an empty string.
	/// </summary>
	public static string getPeriodStatusStr( int lStatus ){
		string lStr = string.Empty;
		
		switch( lStatus ) {
			case 1: lStr = TxtF.Horse_Period1;
			break;
			
			case 2: lStr = TxtF.Horse_Period2;
			break;
			
			case 3: lStr = TxtF.Horse_Period3;
			break;
		}
		
		return lStr;
	}
	/// <summary>
	/// Works out the growth stage from the period code and the age. The fields that Mid reads at
	/// (2,2) and (4,2) are parsed and multiplied by 4, and 96 is taken off the age before
	/// comparing. Example: fields 3 and 5 give growing 12 and peak 20. Age 100 gives 4, which is at
	/// most 12, so the status is 1. Age 120 gives 24, which is at most 32, so the status is 2. Age
	/// 130 gives 34, so the status is 3. Any age up to 96 plus the growing span returns 1.
	/// </summary>
	public static int CheckHorseStatus( string lPeriod, int lAge ){
		int lPeriodStatus = 0;
		int lPeriod_Growing = ((int)(Val( Mid( lPeriod, 2, 2 ) ) * 4));
		int lPeriod_Peak = ((int)(Val( Mid( lPeriod, 4, 2 ) ) * 4));
		int lVeryOld = lAge - 96;
		
		if( lVeryOld <= lPeriod_Growing ){
			lPeriodStatus = 1;
		}else if( lVeryOld <= (lPeriod_Growing + lPeriod_Peak) ){
			lPeriodStatus = 2;
		}else{
			lPeriodStatus = 3;
		}
		
		return lPeriodStatus;
	}
	/// <summary>
	/// Integer division already drops the remainder, so Int gets a whole number. For example, age
	/// 100 gives 2 and age 47 gives 0.
	/// </summary>
	public static int getActualAge( int lAge ){
		return ((int)(Int( lAge / 48 )));
	}
	/// <summary>
	/// Uses the same field parsing as CheckHorseStatus, so it returns the growing plus peak span
	/// that the status is measured against. With fields 3 and 5 it returns 32.
	/// </summary>
	public static int getHorseTotalWeek( string lPeriod ){
		int lPeriod_Growing = ((int)(Val( Mid( lPeriod, 2, 2 ) ) * 4));
		int lPeriod_Peak = ((int)(Val( Mid( lPeriod, 4, 2 ) ) * 4));
		
		return lPeriod_Growing + lPeriod_Peak;
	}
	public static string FoodStr( int lFood ){
		return (((lFood >= 1000)) ? (CStr( lFood )) : (CStr( lFood )));
	}
	public static void DisplaySystemInfo(){
	}
	/// <summary>
	/// Sets gSystemProcessing to true while any overlay, dialog or network flag listed here is
	/// raised, and to false only when every one of them is clear. Call it again whenever one of
	/// those flags changes so the shared state stays current.
	/// </summary>
	public static void CheckSystemProcess(){
		if(
			(( NetProcessF.gNetProcessStart )) || 
			(( LoadingBoxF.gShowLoadingBox )) || 
			(( MsgBoxF.gShowMsgBox )) || 
			(( MsgBoxF.gShowInputBox )) || 
			(( RaceSeriesF.gShowSeries )) || 
			(( SelectJockeyF.gShowSelectJockey )) || 
			(( BuyItemF.gShowBuyItem )) || 
			(( ItemListF.gShowItemList )) || 
			(( DailyGiftF.gShowDailyGift )) || 
			(( InputCodeF.gShowInputCode )) || 
			(( AddSpaceF.gShowAddSpace )) || 
			(( InAppF.gShowInApp )) || 
			(( ChatF.gShowChat )) || 
			(( FacebookF.gShowFacebook )) || 
			(( HorseListF.gShowHorseList )) || 
			(( BreedInfoF.gShowBreedInfo )) || 
			(( AllRankingF.gShowAllRanking )) || 
			(( RecoverAPF.gShowRecoverAP ))
		){
			gSystemProcessing = true;
		}else{
			gSystemProcessing = false;
		}
	}
	/// <summary>
	/// Draws every shared overlay in a fixed order. Later calls are painted over earlier ones, so
	/// the message box, network process, loading box and water layer end up on top of the panels.
	/// GUI.color is forced to white before the panels and again before the final group. On exit it
	/// is set to lDefaultColor, whatever the panels changed it to.
	/// </summary>
	public static void Draw_PublicBox( UnityEngine.Color lDefaultColor ){
		UnityEngine.GUI.color = UnityEngine.Color.white;
		BreedInfoF.Draw_BreedInfo( gTimeElapsed );
		ChatF.Draw_Chat( gTimeElapsed );
		AddSpaceF.Draw_HorseAddSpace();
		RaceSeriesF.Draw_Series( gTimeElapsed );
		SelectJockeyF.Draw_SelectJockey( gTimeElapsed );
		HorseListF.Draw_HorseList( gTimeElapsed );
		DailyGiftF.Draw_DailyGift( gTimeElapsed );
		InputCodeF.Draw_InputCode( gTimeElapsed );
		FacebookF.Draw_Facebook( gTimeElapsed );
		ItemListF.Draw_ItemList( gTimeElapsed );
		BuyItemF.Draw_BuyItem( gTimeElapsed );
		RecoverAPF.Draw_RecoverAP( gTimeElapsed );
		AllRankingF.Draw_AllRanking( gTimeElapsed );
		InAppF.Draw_InApp();
		MsgBoxF.Draw_MessageBox( gTimeElapsed );
		UnityEngine.Color lTempColor = UnityEngine.GUI.color;
		UnityEngine.GUI.color = UnityEngine.Color.white;
		NetProcessF.NetProcess( gTimeElapsed );
		LoadingBoxF.DrawLoadingBox( gTimeElapsed );
		Draw_Water( gTimeElapsed );
		DisplaySystemInfo();
		UnityEngine.GUI.color = lTempColor;
		UnityEngine.GUI.color = lDefaultColor;
	}
	/// <summary>
	/// Empties every parallel header and detail list together. Call it before building a new table,
	/// or the new columns are appended after the old ones.
	/// </summary>
	public static void ClearHeaderArr(){
		gTitleArr.Clear();
		gTexArr.Clear();
		gHeaderWidth.Clear();
		gHeaderLeft.Clear();
		gHeaderTexWidth.Clear();
		gHeaderTexHeight.Clear();
		gHeaderAlignment.Clear();
		gDetailDescArr.Clear();
		gDetailDescTypeArr.Clear();
		gDetailDescColorArr.Clear();
		gDetailDescAlignmentArr.Clear();
		gDetailTexArr.Clear();
		gDetailTexWidthArr.Clear();
		gDetailTexHeightArr.Clear();
	}
	/// <summary>
	/// Uses 4 as the default alignment for a text column.
	/// </summary>
	public static void SetHeaderArr( string lTitle, int lSize ){
		SetHeaderArr( lTitle, lSize, 4 );
		}
	/// <summary>
	/// Adds one text column. Every parallel list gets exactly one entry, so all fourteen lists keep
	/// the same length, and the column's index is its position in the push order. The detail slots
	/// start as an empty string with type 0, so nothing is drawn for them until SetDetailArr fills
	/// them.
	/// </summary>
	public static void SetHeaderArr( string lTitle, int lSize, int lAlignment ){
		gTitleArr.Push( lTitle );
		gTexArr.Push( null );
		gHeaderWidth.Push( lSize );
		gHeaderLeft.Push( 0 );
		gHeaderTexWidth.Push( 0 );
		gHeaderTexHeight.Push( 0 );
		gHeaderAlignment.Push( lAlignment );
		gDetailDescArr.Push( string.Empty );
		gDetailDescTypeArr.Push( 0 );
		gDetailDescColorArr.Push( UnityEngine.Color.white );
		gDetailDescAlignmentArr.Push( 4 );
		gDetailTexArr.Push( null );
		gDetailTexWidthArr.Push( 0 );
		gDetailTexHeightArr.Push( 0 );
	}
	/// <summary>
	/// Sizes the heading image from the texture's own width and height. lTex must not be null here,
	/// because its size is read before it is stored.
	/// </summary>
	public static void SetHeaderArr( UnityEngine.Texture2D lTex, int lSize ){
		SetHeaderArr( lTex, lSize, lTex.width, lTex.height );
		}
	/// <summary>
	/// Adds one image column. The title is stored as an empty string, and that empty title is what
	/// makes Draw_New_Bar_Heading draw the texture instead of text.
	/// </summary>
	public static void SetHeaderArr( UnityEngine.Texture2D lTex, int lSize, int lWidth, int lHeight ){
		gTitleArr.Push( string.Empty );
		gTexArr.Push( lTex );
		gHeaderWidth.Push( lSize );
		gHeaderLeft.Push( 0 );
		gHeaderTexWidth.Push( lWidth );
		gHeaderTexHeight.Push( lHeight );
		gHeaderAlignment.Push( 4 );
		gDetailDescArr.Push( string.Empty );
		gDetailDescTypeArr.Push( 0 );
		gDetailDescColorArr.Push( UnityEngine.Color.white );
		gDetailDescAlignmentArr.Push( 4 );
		gDetailTexArr.Push( null );
		gDetailTexWidthArr.Push( 0 );
		gDetailTexHeightArr.Push( 0 );
	}
	/// <summary>
	/// Overwrites the detail cell of an existing column. lArrNo must be below the number of
	/// SetHeaderArr calls since the last ClearHeaderArr. Setting text also clears any texture in
	/// that cell, because the drawing code only falls back to the texture when the text is empty.
	/// </summary>
	public static void SetDetailArr( int lArrNo, string lDesc, int lType, UnityEngine.Color lColor, int lAlignment ){
		gDetailDescArr[lArrNo] = lDesc;
		gDetailDescTypeArr[lArrNo] = lType;
		gDetailDescColorArr[lArrNo] = lColor;
		gDetailDescAlignmentArr[lArrNo] = lAlignment;
		gDetailTexArr[lArrNo] = null;
		gDetailTexWidthArr[lArrNo] = 0;
		gDetailTexHeightArr[lArrNo] = 0;
		}
	/// <summary>
	/// Text drawn through this overload uses white and alignment 4. With the default type 0 the
	/// text is stored but not drawn, because Draw_New_Bar_Detail only renders types 1, 2 and 3.
	/// </summary>
	public static void SetDetailArr( int lArrNo, string lDesc, int lType = 0 ){
		SetDetailArr(lArrNo, lDesc, lType, UnityEngine.Color.white, 4);
	}
	/// <summary>
	/// Stores a texture with a zero size. Draw_New_Bar_Detail reads a 0 by 0 size as a request to
	/// use the texture's native dimensions.
	/// </summary>
	public static void SetDetailArr( int lArrNo, UnityEngine.Texture lTex ){
		gDetailDescArr[lArrNo] = string.Empty;
		gDetailDescTypeArr[lArrNo] = 0;
		gDetailDescColorArr[lArrNo] = UnityEngine.Color.white;
		gDetailDescAlignmentArr[lArrNo] = 4;
		gDetailTexArr[lArrNo] = lTex;
		gDetailTexWidthArr[lArrNo] = 0;
		gDetailTexHeightArr[lArrNo] = 0;
		}
	/// <summary>
	/// Uses an explicit size instead. If both lWidth and lHeight are 0, the result is the same as
	/// the overload above.
	/// </summary>
	public static void SetDetailArr( int lArrNo, UnityEngine.Texture lTex, int lWidth, int lHeight ){
		gDetailDescArr[lArrNo] = string.Empty;
		gDetailDescTypeArr[lArrNo] = 0;
		gDetailDescColorArr[lArrNo] = UnityEngine.Color.white;
		gDetailDescAlignmentArr[lArrNo] = 4;
		gDetailTexArr[lArrNo] = lTex;
		gDetailTexWidthArr[lArrNo] = lWidth;
		gDetailTexHeightArr[lArrNo] = lHeight;
	}
	/// <summary>
	/// Draws the heading row from left to right, one cell per pushed column. It also records in
	/// gHeaderLeft each column's offset from the table's start. Widths of 100, 80 and 60 store 0,
	/// 100 and 180. Values are read back from the lists as objects and coerced to their types
	/// before use.
	/// </summary>
	public static void Draw_New_Bar_Heading( int lType, int lLeft, int lTop ){
		UnityEngine.Texture2D lHeadingTex = null;
		int lSumLeft = 0;
		
		for( int i = 0; i < gTitleArr.length; i++ ){
			// A missing texture is stored as null. The coercion happens before the null check
			// further down, which decides whether to draw it.
			object lCastedTexture_ = gTexArr[i];
			if(!(lCastedTexture_ is UnityEngine.Texture2D)) lCastedTexture_ = Boo.Lang.Runtime.RuntimeServices.Coerce(lCastedTexture_, typeof(UnityEngine.Texture2D));
			lHeadingTex = ((UnityEngine.Texture2D) lCastedTexture_);
			DrawF.DrawSimpleTexture( Texbox_title[lType], lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_title[lType].height );
			// Each cell draws its left separator one pixel to the left so it overlaps the previous
			// cell's edge. Only the last column also gets a right-edge bar. A table with just one
			// column takes the first branch, so it gets no right-edge bar.
			if( i == 0 ){
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height );
			}else if( i == (gTitleArr.length - 1) ){
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft - 1, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height );
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft + ObjVal( gHeaderWidth[i] ) - Texbox_title_space_bar[lType].width, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height );
			}else{
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft - 1, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height );
			}
			if( !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gTitleArr[i], string.Empty ) ){
				// Alignments 0, 3 and 6 are drawn from 5 pixels inside the cell's left edge, while
				// every other alignment starts at the edge itself.
				if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gHeaderAlignment[i], 0 ) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gHeaderAlignment[i], 3 ) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gHeaderAlignment[i], 6 ) ){
					object lCastedString = gTitleArr[i];
					if(!(lCastedString is string)) lCastedString = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gTitleArr[i], typeof(string)));
					DrawF.DrawText( ((string) lCastedString), (lLeft + 5), lTop, ObjVal( gHeaderWidth[i] ), Texbox_title[lType].height, new UnityEngine.Vector3( 0.9f, 0.9f, 0.0f), UnityEngine.Color.white, gDefaultColor, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gHeaderAlignment[i])) );
				}else{
					object lCastedString_ = gTitleArr[i];
					if(!(lCastedString_ is string)) lCastedString_ = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gTitleArr[i], typeof(string)));
					DrawF.DrawText( ((string) lCastedString_), lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_title[lType].height, new UnityEngine.Vector3( 0.9f, 0.9f, 0.0f), UnityEngine.Color.white, gDefaultColor, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gHeaderAlignment[i])) );
				}
			}else if( lHeadingTex != null ){
				// Centers the image inside the cell using the stored size. For example, a width of
				// 100 and an image width of 40 put the image 30 pixels in.
				DrawF.DrawSimpleTexture( lHeadingTex, lLeft + (ObjVal( gHeaderWidth[i] ) - ObjVal( gHeaderTexWidth[i] )) / 2, lTop + (Texbox_title[lType].height - ObjVal( gHeaderTexHeight[i] )) / 2, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gHeaderTexWidth[i])), ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gHeaderTexHeight[i])) );
			}
			// lLeft is the absolute screen position, while lSumLeft counts only from the table's
			// start. The offset is stored before lSumLeft advances, so each entry is the column's
			// own starting offset.
			lLeft = lLeft + ObjVal( gHeaderWidth[i] );
			gHeaderLeft[i] = lSumLeft;
			lSumLeft = lSumLeft + ObjVal( gHeaderWidth[i] );
		}
	}
	/// <summary>
	/// By default, uses no color field and draws with scrolling on.
	/// </summary>
	public static int Draw_New_Bar_Detail( int lType, int lLineNo, bool lHighLight, int lLeft, int lTop){
		return Draw_New_Bar_Detail( lType, lLineNo, lHighLight, lLeft, lTop, 0, true );
		}
	public static int Draw_New_Bar_Detail( int lType, int lLineNo, bool lHighLight, int lLeft, int lTop, bool lScroll){
		return Draw_New_Bar_Detail( lType, lLineNo, lHighLight, lLeft, lTop, 0, lScroll );
		}
	public static int Draw_New_Bar_Detail( int lType, int lLineNo, bool lHighLight, int lLeft, int lTop, int lColorField){
		return Draw_New_Bar_Detail( lType, lLineNo, lHighLight, lLeft, lTop, lColorField, true );
		}
	/// <summary>
	/// Draws one data row under the heading, using the same column widths, and returns the x
	/// position just past the last cell. A start of 10 with widths 100 and 80 returns 190.
	/// Background priority is highlight first, then color fields 1 to 3, then the parity of
	/// lLineNo. In C#, a negative odd line gives a remainder of -1, so it takes the even
	/// background.
	/// </summary>
	public static int Draw_New_Bar_Detail( int lType, int lLineNo, bool lHighLight, int lLeft, int lTop, int lColorField, bool lScroll ){
		UnityEngine.Texture2D lTexture = null;
		
		for( int i = 0; i < gDetailDescArr.length; i++ ){
			object lCastedTexture2D_ = gDetailTexArr[i];
			if(!(lCastedTexture2D_ is UnityEngine.Texture2D)) lCastedTexture2D_ = Boo.Lang.Runtime.RuntimeServices.Coerce(lCastedTexture2D_, typeof(UnityEngine.Texture2D));
			lTexture = ((UnityEngine.Texture2D) lCastedTexture2D_);
			// A highlighted row ignores lColorField. Fields 1 to 3 share the same base texture and
			// differ only in the overlay index, which is drawn 2 pixels shorter than its texture.
			if( lHighLight ){
				DrawF.DrawSimpleTexture( Texbox_detail_5, lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_5.height, lScroll );
			}else if( lColorField == 1 ){
				DrawF.DrawSimpleTexture( Texbox_detail_a[1], lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[1].height, lScroll );
				DrawF.DrawSimpleTexture( Texbox_detail_b[1], lLeft, lTop, ObjVal( gHeaderWidth[i] ), (Texbox_detail_b[1].height - 2), lScroll );
			}else if( lColorField == 2 ){
				DrawF.DrawSimpleTexture( Texbox_detail_a[1], lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[1].height, lScroll );
				DrawF.DrawSimpleTexture( Texbox_detail_b[3], lLeft, lTop, ObjVal( gHeaderWidth[i] ), (Texbox_detail_b[3].height - 2), lScroll );
			}else if( lColorField == 3 ){
				DrawF.DrawSimpleTexture( Texbox_detail_a[1], lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[1].height, lScroll );
				DrawF.DrawSimpleTexture( Texbox_detail_b[2], lLeft, lTop, ObjVal( gHeaderWidth[i] ), (Texbox_detail_b[2].height - 2), lScroll );
			}else if( (lLineNo % 2) == 1 ){
				DrawF.DrawSimpleTexture( Texbox_detail_a[lType], lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[lType].height, lScroll );
			}else{
				DrawF.DrawSimpleTexture( Texbox_detail_b[lType], lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[lType].height, lScroll );
			}
			// Separators follow the same first, middle and last rule as the heading row, so the
			// row's dividers line up with the columns above.
			if( i == 0 ){
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height, lScroll );
			}else if( i == (gDetailDescArr.length - 1) ){
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft - 1, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height, lScroll );
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft + ObjVal( gHeaderWidth[i] ) - Texbox_title_space_bar[lType].width, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height, lScroll );
			}else{
				DrawF.DrawSimpleTexture( Texbox_title_space_bar[lType], lLeft - 1, lTop, Texbox_title_space_bar[lType].width, Texbox_title_space_bar[lType].height, lScroll );
			}
			// A texture is drawn only when the cell's text is empty. Non-empty text with a type
			// other than 1, 2 or 3 therefore draws nothing in the cell at all.
			if( !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescArr[i], string.Empty ) ){
				if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescTypeArr[i], 1 ) ){
					// Text alignments 0, 3 and 6 get an 8-pixel indent and lose 10 pixels of
					// width. Every other alignment uses the full cell.
					if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescAlignmentArr[i], 0 ) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescAlignmentArr[i], 3 ) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescAlignmentArr[i], 6 ) ){
						if( lScroll ){
							object lCastedString = gDetailDescArr[i];
							if(!(lCastedString is string)) lCastedString = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gDetailDescArr[i], typeof(string)));
							DrawF.DrawTextScroll( ((string) lCastedString), lLeft + 8, lTop, ObjVal( gHeaderWidth[i] ) - 10, Texbox_detail_a[lType].height, 1, gFontSize, ((UnityEngine.Color) gDetailDescColorArr[i]), gDefaultColor, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailDescAlignmentArr[i])), false);
						}else{
							object lCastedString_ = gDetailDescArr[i];
							if(!(lCastedString_ is string)) lCastedString_ = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gDetailDescArr[i], typeof(string)));
							DrawF.DrawText( ((string) lCastedString_), lLeft + 8, lTop, ObjVal( gHeaderWidth[i] ) - 10, Texbox_detail_a[lType].height, new UnityEngine.Vector3( 1f, 1f, 0.0f), ((UnityEngine.Color) gDetailDescColorArr[i]), gDefaultColor, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailDescAlignmentArr[i])) );
						}
					}else{
						if( lScroll ){
							object lCastedString_ = gDetailDescArr[i];
							if(!(lCastedString_ is string)) lCastedString_ = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gDetailDescArr[i], typeof(string)));
							DrawF.DrawTextScroll( ((string) lCastedString_), lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[lType].height, 1, gFontSize, ((UnityEngine.Color) gDetailDescColorArr[i]), gDefaultColor, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailDescAlignmentArr[i])), false);
						}else{
							object lCastedString__ = gDetailDescArr[i];
							if(!(lCastedString__ is string)) lCastedString__ = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gDetailDescArr[i], typeof(string)));
							DrawF.DrawText( ((string) lCastedString__), lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[lType].height, new UnityEngine.Vector3( 1f, 1f, 0.0f), ((UnityEngine.Color) gDetailDescColorArr[i]), gDefaultColor, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailDescAlignmentArr[i])) );
						}
					}
				}else if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescTypeArr[i], 2 ) ){
					object lCastedString = gDetailDescArr[i];
					if(!(lCastedString is string)) lCastedString = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gDetailDescArr[i], typeof(string)));
					// Type 2 draws the text through DrawNumber.
					DrawNumber( ((string) lCastedString), lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[lType].height, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailDescAlignmentArr[i])), ((UnityEngine.Color) gDetailDescColorArr[i]), lScroll );
				}else if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescTypeArr[i], 3 ) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailDescArr[i], "0" ) ){
					object lCastedString_ = gDetailDescArr[i];
					if(!(lCastedString_ is string)) lCastedString_ = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(gDetailDescArr[i], typeof(string)));
					DrawNumber( ((string) lCastedString_), lLeft, lTop, ObjVal( gHeaderWidth[i] ), Texbox_detail_a[lType].height, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailDescAlignmentArr[i])), ((UnityEngine.Color) gDetailDescColorArr[i]), lScroll );
				}
			}else if( lTexture != null ){
				// A 0 by 0 stored size means the texture's native size. In both branches the image
				// is centered vertically against the heading bar's height, not the detail bar's.
				if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailTexWidthArr[i], 0 ) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator( gDetailTexHeightArr[i], 0 ) ){
					DrawF.DrawSimpleTexture( lTexture, lLeft + (ObjVal( gHeaderWidth[i] ) - lTexture.width) / 2, lTop + (Texbox_title[lType].height - lTexture.height) / 2, lScroll );
				}else{
					DrawF.DrawSimpleTexture( lTexture, lLeft + (ObjVal( gHeaderWidth[i] ) - ObjVal( gDetailTexWidthArr[i] )) / 2, lTop + (Texbox_title[lType].height - ObjVal( gDetailTexHeightArr[i] )) / 2, ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailTexWidthArr[i])), ((int) Boo.Lang.Runtime.RuntimeServices.UnboxInt32(gDetailTexHeightArr[i])), lScroll );
				}
			}
			lLeft = lLeft + ObjVal( gHeaderWidth[i] );
		}
		return lLeft;
	}
	/// <summary>
	/// Uses a height of 0, which becomes the default bar height, and no half-detail overlay.
	/// </summary>
	public static void Draw_New_HeaderDetail( int lType, int lLeft, int lTop, int lHeaderWidth, int lDetailWidth, bool lScroll){
		Draw_New_HeaderDetail( lType, lLeft, lTop, lHeaderWidth, lDetailWidth, 0, false, lScroll );
		}
	public static void Draw_New_HeaderDetail( int lType, int lLeft, int lTop, int lHeaderWidth, int lDetailWidth, bool lHalfDetail, bool lScroll){
		Draw_New_HeaderDetail( lType, lLeft, lTop, lHeaderWidth, lDetailWidth, 0, lHalfDetail, lScroll );
		}
	public static void Draw_New_HeaderDetail( int lType, int lLeft, int lTop, int lHeaderWidth, int lDetailWidth, int lHeight, bool lScroll){
		Draw_New_HeaderDetail( lType, lLeft, lTop, lHeaderWidth, lDetailWidth, lHeight, false, lScroll );
		}
	/// <summary>
	/// Draws a two-part bar: a header segment lHeaderWidth wide, followed by a detail segment
	/// lDetailWidth wide. Example: at x 0 with a header of 120, a detail of 200 and an end cap 10
	/// wide, the detail fill covers 120 to 310 and the cap covers 310 to 320. Types 1 and 2 differ
	/// only in the header's left cap and fill textures, and every other type draws nothing.
	/// </summary>
	public static void Draw_New_HeaderDetail( int lType, int lLeft, int lTop, int lHeaderWidth, int lDetailWidth, int lHeight, bool lHalfDetail, bool lScroll ){
		if( lHeight == 0 ){
			lHeight = Texbox_title_bar_a[1].height;
		}
		if( lType == 1 ){
			DrawF.DrawSimpleTexture( Texbox_title_bar_a[1], lLeft, lTop, Texbox_title_bar_a[1].width, lHeight, lScroll );
			DrawF.DrawSimpleTexture( Texbox_title_bar_b[1], (lLeft + Texbox_title_bar_a[1].width), lTop, (lHeaderWidth - Texbox_title_bar_a[1].width), lHeight, lScroll );
			DrawF.DrawSimpleTexture( Texbox_title_bar_b[2], (lLeft + lHeaderWidth), lTop, (lDetailWidth - Texbox_title_bar_c[2].width), lHeight, lScroll );
			DrawF.DrawSimpleTexture( Texbox_title_bar_c[2], (lLeft + lHeaderWidth) + ((lDetailWidth - Texbox_title_bar_c[2].width)), lTop, Texbox_title_bar_c[2].width, lHeight, lScroll );
			// The half overlay covers the right half of the detail segment. With the numbers above
			// it starts at 220 and ends with its own cap flush against the right edge, so it is
			// drawn over the plain detail fill.
			if( lHalfDetail ){
				DrawF.DrawSimpleTexture( Texbox_title_bar_b[6], (lLeft + lHeaderWidth) + lDetailWidth / 2, lTop, lDetailWidth / 2 - Texbox_title_bar_c[6].width, lHeight, lScroll );
				DrawF.DrawSimpleTexture( Texbox_title_bar_c[6], (lLeft + lHeaderWidth) + ((lDetailWidth - Texbox_title_bar_c[6].width)), lTop, Texbox_title_bar_c[6].width, lHeight, lScroll );
			}
		}else if( lType == 2 ){
			DrawF.DrawSimpleTexture( Texbox_title_bar_a[3], lLeft, lTop, Texbox_title_bar_a[3].width, lHeight, lScroll );
			DrawF.DrawSimpleTexture( Texbox_title_bar_b[3], (lLeft + Texbox_title_bar_a[3].width), lTop, (lHeaderWidth - Texbox_title_bar_a[3].width), lHeight, lScroll );
			DrawF.DrawSimpleTexture( Texbox_title_bar_b[2], (lLeft + lHeaderWidth), lTop, (lDetailWidth - Texbox_title_bar_c[2].width), lHeight, lScroll );
			DrawF.DrawSimpleTexture( Texbox_title_bar_c[2], (lLeft + lHeaderWidth) + ((lDetailWidth - Texbox_title_bar_c[2].width)), lTop, Texbox_title_bar_c[2].width, lHeight, lScroll );
			if( lHalfDetail ){
				DrawF.DrawSimpleTexture( Texbox_title_bar_b[6], (lLeft + lHeaderWidth) + lDetailWidth / 2, lTop, lDetailWidth / 2 - Texbox_title_bar_c[6].width, lHeight, lScroll );
				DrawF.DrawSimpleTexture( Texbox_title_bar_c[6], (lLeft + lHeaderWidth) + ((lDetailWidth - Texbox_title_bar_c[6].width)), lTop, Texbox_title_bar_c[6].width, lHeight, lScroll );
			}
		}
	}
	/// <summary>
	/// Draws the heading texture at its natural size, then draws either the title or the centered
	/// icon over it, with the title taking precedence when both are given. It returns lLeft plus
	/// the heading's width, so consecutive calls can be chained across a row.
	/// </summary>
	public static int DrawSimpleHeader ( UnityEngine.Texture2D lHeadingTex, int lLeft, int lTop, string lTitle, UnityEngine.Texture2D lTex ){
		DrawF.DrawSimpleTexture( lHeadingTex, lLeft, lTop );
		if( lTitle != string.Empty ){
			DrawF.DrawText( lTitle, lLeft, lTop, lHeadingTex.width, lHeadingTex.height, new UnityEngine.Vector3( 0.9f, 0.9f, 0.0f), UnityEngine.Color.white, gDefaultColor, 4 );
		}else if( lTex != null ){
			DrawF.DrawSimpleTexture( lTex, lLeft + (lHeadingTex.width - lTex.width) / 2, lTop + (lHeadingTex.height - lTex.height) / 2 );
		}
		return lLeft + lHeadingTex.width;
	}
}
