public partial class MainScrF  : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Compares each cached selection field with the stored entry for the selected horse and copies
    /// only the ones that differ, or all of them when lFirst is true, so the texture work below
    /// runs only for parts that changed.
    /// </summary>
    public virtual  void  InitHorseItem(bool lFirst)
	{
		bool IsChage = false;
		bool lLineChanged = false;
		// The stored entries are compared through the Boo runtime equality operator because they
		// are held as objects; a differing value takes the branch and is unboxed to int.
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHA, PubF.gHORHA[gSelectHorseNo])))))
		{
			gSelectItemHA = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHA[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectLineColour, PubF.gHORLineColor[gSelectHorseNo])))))
		{
			gSelectLineColour = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORLineColor[gSelectHorseNo]);
			// The rope texture depends only on the line colour, so it is rebuilt here and
			// lLineChanged is raised so the face block below also runs.
			PrepareRopeTex(gSelectLineColour);
			lLineChanged = true;
			IsChage = true;
		}
		if (((lFirst) || lLineChanged || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectFaceColour1, PubF.gHORMarkColor1[gSelectHorseNo])))))
		{
			gSelectFaceColour1 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORMarkColor1[gSelectHorseNo]);
			// A face colour of 0 selects face part 0 and any other value selects part 1; for
			// example, colour 3 gives part 1.
			if (gSelectFaceColour1 == 0) {lSelectFacePart = 0;} else {lSelectFacePart = 1;}
			// The head and face textures depend on both the face colour and the line colour, so a
			// change of either rebuilds them, once.
			PrepareHeadTex(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORMarkColor1[gSelectHorseNo]), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORLineColor[gSelectHorseNo]));
			PrepareFaceTex(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORMarkColor1[gSelectHorseNo]), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORLineColor[gSelectHorseNo]));
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHB, PubF.gHORHB[gSelectHorseNo])))))
		{
			gSelectItemHB = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHB[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHC, PubF.gHORHC[gSelectHorseNo])))))
		{
			gSelectItemHC = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHC[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHD, PubF.gHORHD[gSelectHorseNo])))))
		{
			gSelectItemHD = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHD[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHE, PubF.gHORHE[gSelectHorseNo])))))
		{
			gSelectItemHE = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHE[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHF, PubF.gHORHF[gSelectHorseNo])))))
		{
			gSelectItemHF = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHF[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHG, PubF.gHORHG[gSelectHorseNo])))))
		{
			gSelectItemHG = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHG[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHH, PubF.gHORHH[gSelectHorseNo])))))
		{
			gSelectItemHH = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHH[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHI, PubF.gHORHI[gSelectHorseNo])))))
		{
			gSelectItemHI = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHI[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHJ, PubF.gHORHJ[gSelectHorseNo])))))
		{
			gSelectItemHJ = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHJ[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHK, PubF.gHORHK[gSelectHorseNo])))))
		{
			gSelectItemHK = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHK[gSelectHorseNo]);
			IsChage = true;
		}
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectItemHL, PubF.gHORHL[gSelectHorseNo])))))
		{
			gSelectItemHL = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHL[gSelectHorseNo]);
			IsChage = true;
		}
		// The leg texture is keyed only on the leg colour, so HA to HL changes alone do not
		// rebuild it.
		if (((lFirst) || (!(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gSelectLegColour, PubF.gHORHLColor[gSelectHorseNo])))))
		{
			gSelectLegColour = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHLColor[gSelectHorseNo]);
			PrepareLegTex(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHLColor[gSelectHorseNo]));
			IsChage = true;
		}
		// However many fields changed, the composite texture is rebuilt only once, after all
		// cached values are current.
		if(IsChage) {PrepareTempHorseItemTexture();}
		// gChangeItem is cleared whether or not anything changed.
		gChangeItem = 0;
	}
	
	/// <summary>
	/// Names that pass CheckisEnglish keep size 100; other names get a size from their length.
	/// </summary>
	public virtual  int getHorseNameFontSize(System.String lName)
	{
		int lFontSize = 100;
		if ((!(PubF.CheckisEnglish(lName))))
		{
			// The checks run longest first. A non-English name of 8 characters fails the first
			// test and gets 90, one of 6 gets 120, and one of 3 gets 140. The last test catches
			// every length under 6, so each non-English name gets one of the four sizes.
			if ((PubF.Len(lName) >= 10))
			{
				lFontSize = 70;
			}
			else  if ((PubF.Len(lName) >= 7))
			{
				lFontSize = 90;
			}
			else  if ((PubF.Len(lName) >= 6))
			{
				lFontSize = 120;
			}
			else  if ((PubF.Len(lName) <= 5))
			{
				lFontSize = 140;
			}
		}
		return lFontSize;
	}
	
	public virtual  System.String getDispHorseName(System.String lName)
	{
		System.String lDispName = System.String.Empty;
		if (PubF.CheckisEnglish(lName))
		{
			// English names of 10 characters or fewer are shown unchanged.
			if (PubF.Len(lName) > 10)
			{
				// A longer English name is first cut to at most 26 characters and then handed to
				// AdjuctEngName with 13. The first two entries it returns are joined with a
				// newline, so the name shows on two lines.
				lName = PubF.Left(lName, 26);
				string[] lNames = ((string[])(PubF.AdjuctEngName(lName, 13)));
                lDispName = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lNames[0], "\n"), lNames[1]);
			}
			else
			{
				lDispName = lName;
			}
		}
		else
		{
			// Non-English names are only truncated to their first 10 characters and stay on one
			// line.
			lDispName = PubF.Left(lName, 10);
		}
		return lDispName;
	}
	
	public virtual  void  PrepareTempHorseItemTexture()
	{
		// Type, sex, phase, selections, position and weather are fixed at 0 and time at 1, so the
		// result depends only on the cached item, colour and pattern values and the horse's base
		// texture.
		int lHorsType = 0;
		int lSex = 0;
		int lPhase = 0;
		int Select1 = 0;
		int Select2 = 0;
		int BPos = 0;
		int Weather = 0;
		int Time = 1;
		int Mark1Color = gSelectFaceColour1;
		int Mark2Color = gSelectFaceColour2;
		int PatternNo = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORPattern[gSelectHorseNo]);
		int PatternColor = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORPatternColor[gSelectHorseNo]);
		int LineColor = gSelectLineColour;
		int NoA = gSelectItemHA;
		int NoD = gSelectItemHD;
		System.Object lBaseTexture = PubF.gHORTexture[gSelectHorseNo];
		// A stored base texture that is not already a Texture2D is coerced to one before the cast
		// in the next call.
		if ((!(lBaseTexture is UnityEngine.Texture2D))) {lBaseTexture = Boo.Lang.Runtime.RuntimeServices.Coerce(lBaseTexture, typeof(UnityEngine.Texture2D));}
		// The composite is built from the cached fields that InitHorseItem keeps current, plus the
		// pattern values read directly for the selected horse.
		TexHorseItem = ((UnityEngine.Texture2D)(PubF.Prepare_HorseTexture(lHorsType, lSex, lPhase, Select1, Select2, BPos, true, Weather, Time, Mark1Color, Mark2Color, PatternNo, PatternColor, LineColor, NoA, NoD, true, ((UnityEngine.Texture2D)(lBaseTexture)), gSelectItemHE, gSelectItemHF, gSelectItemHG, gSelectItemHH, gSelectItemHI, gSelectItemHJ, gSelectItemHK, gSelectItemHL, gSelectLegColour, gSelectItemHC)));
		ObjHorseRanchRenderer.GetComponent<UnityEngine.Renderer>().material.mainTexture = TexHorseItem;
		// The second material slot gets the hair texture indexed by the horse's hair value, so the
		// renderer must have at least two materials.
		ObjHorseRanchRenderer.GetComponent<UnityEngine.Renderer>().materials[1].SetTexture("_MainTex", PubF.TexIR_HorseHair[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(PubF.gHORHair[gSelectHorseNo])]);
	}
	
	public static  void  PrepareRaceCard(long lRacCount, int lRacNo)
	{
		// The network request is made only when the requested race count or race number differs
		// from the card already held. In that case the group and server number are rederived from
		// the new pair before the request type is set.
		if (((RaceCardF.gRaceCardCount != lRacCount) || (RaceCardF.gRaceCardRacNo != lRacNo)))
		{
			RaceCardF.gRaceCardCount = lRacCount;
			RaceCardF.gRaceCardGroup = RaceF.CheckGroupFromRacCount(RaceCardF.gRaceCardCount);
			RaceCardF.gRaceCardRacNo = lRacNo;
			RaceCardF.gRaceCardServerNo = SaveDataF.getRaceServerNo(RaceCardF.gRaceCardCount, RaceCardF.gRaceCardRacNo);
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "R02";
		}
		else
		{
			// When the card already matches, the RaceCard scene is loaded directly without a
			// request.
			LoadingBoxF.GoScene("RaceCard");
		}
	}
	
	public virtual  void  PrepareHorseComment()
	{
		// Only the network start flag and the request type are set here; the request itself is
		// carried out by whatever acts on NetProcessF's state.
		NetProcessF.gNetProcessStart = true;
		NetProcessF.gConnectType = "H06";
	}
	
	public virtual  void  PrepareHorseHistory()
	{
		// An empty cup list for the selected horse means it has not been fetched yet, so an H10
		// request is made. Otherwise the detail view switches to screen 2 and the cup list is
		// marked for redraw from the data already held.
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PubF.gHORCupList[gSelectHorseNo], System.String.Empty))
		{
			NetProcessF.gNetProcessStart = true;
			NetProcessF.gConnectType = "H10";
		}
		else
		{
			gHorseDetailScreen = 2;
			gCupList_Update = true;
		}
	}
}
