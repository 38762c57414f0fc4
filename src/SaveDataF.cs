/// <summary>
/// Persists settings, system mail, race card jockey picks, odds server numbers, race results, bets
/// and an in-app purchase record as key/value strings. Each value goes to either
/// PreviewLabs.NewPlayerPrefs or UnityEngine.PlayerPrefs, chosen by the shared flag PubF.gNewSave.
/// CheckNewSave sets that flag, so it must run before the other methods, because each get, Save and
/// Delete reads it to pick a store. Records are fields joined with PubF.gSep, mostly passed through
/// PubF.EncodeStr on save and PubF.DecodeStr on load, then split with PubF.getData2 and read by
/// position. Each getter must therefore walk its fields in the exact order its Save counterpart
/// writes them. Loaded values overwrite static fields on PubF, MailF, JockeyF and InAppF, and
/// writes are committed by DataSave.
/// </summary>
[System.Serializable]
public class SaveDataF : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static PreviewLabs.NewPlayerPrefs PPfAccess;

    [System.NonSerialized]
    public static UnityScript.Lang.Array gSaveBetRaceCount = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array gSaveBetRacNo = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array gSaveBetServerNo = new UnityScript.Lang.Array();
    /// <summary>
    /// Clears both stores no matter what gNewSave says, so the NewPlayerPrefs data and the
    /// UnityEngine.PlayerPrefs data are both wiped.
    /// </summary>
    public static void  DeleteAll ()
    {
        PreviewLabs.NewPlayerPrefs.DeleteAll();
        UnityEngine.PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Picks the store for the session and returns the settings record split into fields. gNewSave
    /// starts as true and becomes false only when NewPlayerPrefs has no decoded "iHR2Data" but
    /// UnityEngine.PlayerPrefs has one. When neither store has data, the flag stays true, so a
    /// fresh install reads and writes NewPlayerPrefs. The caller reads the returned fields in the
    /// order SaveSetting writes them.
    /// </summary>
    public static UnityScript.Lang.Array  CheckNewSave ()
    {
        string lData = string.Empty;
        PubF.gNewSave = true;
        lData = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString("iHR2Data", string.Empty));
        // An empty result after decoding is the only case in which the UnityEngine.PlayerPrefs
        // copy is consulted. Data present in NewPlayerPrefs always wins.
        if (lData == string.Empty)
        {
            lData = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString("iHR2Data", string.Empty));
            if (lData != string.Empty)
            {
                PubF.gNewSave = false;
            }
        }
        // The split array is returned even when lData is empty, so the caller receives the result
        // of splitting an empty record rather than null.
        UnityScript.Lang.Array lAry1 = PubF.getData2(lData, PubF.gSep);
        UnityEngine.Debug.Log( Boo.Lang.Runtime.RuntimeServices.op_Addition("gNewSave=", PubF.gNewSave.ToString()));
        return lAry1;
    }
    
    /// <summary>
    /// Writes the settings record to "iHR2Data" in the store chosen by gNewSave. It does not flush,
    /// so DataSave must follow for the write to be committed. Zero-based layout: 0 language, 1
    /// random filler, 2 display level, 3 BGM, 4 sound, 5 filler, 6 user ID, 7 filler, 8 PWD, 9 girl
    /// number, 10 to 14 gSchID[1] to gSchID[5], 15 message update time.
    /// </summary>
    public static void  SaveSetting ()
    {
        string lStr = string.Empty;
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gLang)), PubF.gSep);
        // RndShortStrNo fills fixed slots (1, 5 and 7), so a reader must skip exactly those
        // positions. Adding or removing a filler shifts every later field.
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.RndShortStrNo()), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gDisplayLevel)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( SoundF.gBGMusic)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( SoundF.gSoundOpen)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.RndShortStrNo()), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gUserID)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.RndShortStrNo()), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.gPWD), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gGirlNo)), PubF.gSep);
        // Only gSchID indexes 1 to 5 are stored. Index 0 is never written.
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( EtceteraF.gSchID[1])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( EtceteraF.gSchID[2])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( EtceteraF.gSchID[3])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( EtceteraF.gSchID[4])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( EtceteraF.gSchID[5])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.gMsgUpdateTime), PubF.gSep);
        // The write branch uses the same flag that CheckNewSave used for reading, so the settings
        // return from the store they were loaded from.
        if (PubF.gNewSave)
        {
            PreviewLabs.NewPlayerPrefs.SetString("iHR2Data", PubF.EncodeStr(lStr));
        }
        else
        {
            UnityEngine.PlayerPrefs.SetString("iHR2Data", PubF.EncodeStr(lStr));
        }
    }

    /// <summary>
    /// Rebuilds MailF's system mail ID list from "MList". Layout: marker "M" at index 0, count at
    /// 1, then the IDs, then the last system, user and group mail numbers. Example: fields M, 2,
    /// 15, 17, 30, 4, 9 give gMASID[1]=15, gMASID[2]=17, gLastMailSysNo=30, gLastMailUserNo=4,
    /// gLastMailGroupNo=9.
    /// </summary>
    public static void  getMailSystemList ()
    {
        string lStr = string.Empty;
        int lNum = 0;
        int i = 0;
        MailF.ClearMailSystem();
        // One push before the loop plus one per entry mirrors SaveMailSystemList, which treats
        // index 0 as unused and writes gMASID.length - 1 entries.
        MailF.PushMailSystem();
        if (PubF.gNewSave)
        {
            lStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString("MList", string.Empty));
        }
        else
        {
            lStr = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString("MList", string.Empty));
        }
        UnityScript.Lang.Array lAry1 = PubF.getData2(lStr, PubF.gSep);
        i = 0;
        // Skips the "M" marker at index 0.
        ++i;
        // The loop runs lNum times. With a count of 0 or less, no IDs are read, and the trailing
        // numbers are taken directly after the count.
        lNum = (int) PubF.ArrayNum(lAry1, i);
        ++i;
        for (int x = 1; x <= lNum; ++x)
        {
            MailF.PushMailSystem();
            MailF.gMASID[x] = PubF.ArrayNum(lAry1, i);
            ++i;
        }
        // The positions of the three trailing numbers depend on lNum, which is why i is carried on
        // from the loop instead of using fixed indexes.
        PubF.gLastMailSysNo = (long) PubF.ArrayNum(lAry1, i);
        ++i;
        PubF.gLastMailUserNo = (long) PubF.ArrayNum(lAry1, i);
        ++i;
        PubF.gLastMailGroupNo = (long) PubF.ArrayNum(lAry1, i);
        ++i;
    }
    
    /// <summary>
    /// Writes the mail ID list in the layout getMailSystemList reads: "M", count, IDs from index 1,
    /// then the three last-mail numbers. It does not flush.
    /// </summary>
    public static void  SaveMailSystemList ()
    {
        string lStr = string.Empty;
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, "M"), PubF.gSep);
        // The count excludes the unused index 0. A gMASID of length 3 writes a count of 2 and IDs
        // from indexes 1 and 2.
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( (MailF.gMASID.length - 1))), PubF.gSep);
        for (int x = 1; x <= MailF.gMASID.length - 1; ++x)
        {
            lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( MailF.gMASID[x])), PubF.gSep);
        }
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gLastMailSysNo)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gLastMailUserNo)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( PubF.gLastMailGroupNo)), PubF.gSep);
        UnityEngine.Debug.Log( Boo.Lang.Runtime.RuntimeServices.op_Addition("lMailList=", lStr));
        if (PubF.gNewSave)
        {
            PreviewLabs.NewPlayerPrefs.SetString("MList", PubF.EncodeStr(lStr));
        }
        else
        {
            UnityEngine.PlayerPrefs.SetString("MList", PubF.EncodeStr(lStr));
        }
    }

    /// <summary>
    /// Loads one mail into slot x of the MailF arrays from the key "MD" plus gMASID[x]. gMASID[x]
    /// must already be set, for example by getMailSystemList. In the NewPlayerPrefs branch,
    /// NewSave_ChangeStr2 runs after decoding to turn the "~~|!" placeholder back into carriage
    /// returns.
    /// </summary>
    public static void  getMailSystemDetail (int x)
    {
        string lStr = string.Empty;
        int i = 0;
        if (PubF.gNewSave)
        {
            lStr = NewSave_ChangeStr2(PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition("MD", PubF.CStr( MailF.gMASID[x])), string.Empty)));
        }
        else
        {
            lStr = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition("MD", PubF.CStr( MailF.gMASID[x])), string.Empty));
        }
        UnityScript.Lang.Array lAry1 = PubF.getData2(lStr, PubF.gSep);
        i = 0;
        // Layout: 0 sort number, 1 date/time, 2 type, 3 title, 4 detail, 5 text, 6 sender ID, 7
        // sender name, 8 and 9 unused, 10 status.
        MailF.gMASSortNo[x] = PubF.ArrayNum(lAry1, i);
        ++i;
        MailF.gMASDateTime[x] = PubF.ArrayStr(lAry1, i, false);
        ++i;
        MailF.gMASType[x] = PubF.ArrayNum(lAry1, i);
        ++i;
        // true is passed for exactly the three fields that SaveMailSystemDetail writes through
        // PubF.gStrToUTF8 (title, text, sender name). The date passes false.
        MailF.gMASTitle[x] = PubF.ArrayStr(lAry1, i, true);
        ++i;
        MailF.gMASDetail[x] = PubF.ArrayNum(lAry1, i);
        ++i;
        MailF.gMASText[x] = PubF.ArrayStr(lAry1, i, true);
        ++i;
        MailF.gMASFromUserID[x] = PubF.ArrayNum(lAry1, i);
        ++i;
        MailF.gMASFromUserName[x] = PubF.ArrayStr(lAry1, i, true);
        // These two increments skip indexes 8 and 9, the constant "0" and empty field written by
        // SaveMailSystemDetail, so status is read from index 10.
        ++i;
        ++i;
        ++i;
        MailF.gMASStatus[x] = PubF.ArrayNum(lAry1, i);
        ++i;
    }

    /// <summary>
    /// Writes slot x under the key "MD" plus gMASID[x], using the field order getMailSystemDetail
    /// reads. Title, text and sender name go through gStrToUTF8. It does not flush.
    /// </summary>
    public static void  SaveMailSystemDetail (int x)
    {
        string lStr = string.Empty;
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( MailF.gMASSortNo[x])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, MailF.gMASDateTime[x]), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( MailF.gMASType[x])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.gStrToUTF8((string) Boo.Lang.Runtime.RuntimeServices.Coerce(MailF.gMASTitle[x], typeof(string)))), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( MailF.gMASDetail[x])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.gStrToUTF8((string) Boo.Lang.Runtime.RuntimeServices.Coerce(MailF.gMASText[x], typeof(string)))), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( MailF.gMASFromUserID[x])), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.gStrToUTF8((string) Boo.Lang.Runtime.RuntimeServices.Coerce(MailF.gMASFromUserName[x], typeof(string)))), PubF.gSep);
        // These two placeholder fields keep status at index 10. Removing them would shift the
        // status position the reader expects.
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, "0"), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, string.Empty), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( MailF.gMASStatus[x])), PubF.gSep);
        // Only the NewPlayerPrefs branch applies NewSave_ChangeStr1 before encoding. Only those
        // copies contain the placeholder, and only the matching branch of the reader reverses it.
        if (PubF.gNewSave)
        {
            PreviewLabs.NewPlayerPrefs.SetString(Boo.Lang.Runtime.RuntimeServices.op_Addition("MD", PubF.CStr( MailF.gMASID[x])), PubF.EncodeStr(NewSave_ChangeStr1(lStr)));
        }
        else
        {
            UnityEngine.PlayerPrefs.SetString(Boo.Lang.Runtime.RuntimeServices.op_Addition("MD", PubF.CStr( MailF.gMASID[x])), PubF.EncodeStr(lStr));
        }
    }

    /// <summary>
    /// Removes the detail key for slot x from the selected store. The key is built from gMASID[x],
    /// so this must run before that ID is changed or removed from the list, or a different key is
    /// targeted.
    /// </summary>
    public static void  DeleteMailSystemDetail (int x)
    {
        if (PubF.gNewSave)
        {
            PreviewLabs.NewPlayerPrefs.DeleteKey(Boo.Lang.Runtime.RuntimeServices.op_Addition("MD", PubF.CStr( MailF.gMASID[x])));
        }
        else
        {
            UnityEngine.PlayerPrefs.DeleteKey(Boo.Lang.Runtime.RuntimeServices.op_Addition("MD", PubF.CStr( MailF.gMASID[x])));
        }
    }



    //[DL 取得・保存　レースカードジョッキー]
    public static void  getRaceCardJockey () 
	{
	    // Reads "CRDData" into the JockeyF selection arrays: eight fields per slot (race count,
	    // race number, six jockey IDs) for slots 1 to length - 1. Slot 0 is not loaded. Slot x
	    // begins at field 8*(x-1); for example, slot 3 starts at field 16.
	    string lStr = string.Empty;
	    int i = 0;
		if (PubF.gNewSave){
	        lStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString("CRDData", string.Empty));
	    }else{
	        lStr = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString("CRDData", string.Empty));
	    }
	    UnityScript.Lang.Array lAry1 = PubF.getData2(lStr,PubF.gSep);
	    i=0;
		// The length of gSelectRacCount sets the slot count both here and in SaveRaceCardJockey.
		// If that length changes between a save and a load, later slots read from misaligned
		// fields.
		for(int x=1;x< UnityScript.Lang.Extensions.get_length((System.Array) JockeyF.gSelectRacCount) ;++x)
		{
	        JockeyF.gSelectRacCount[x] = (long) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectRacNo[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectJOCID1[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectJOCID2[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectJOCID3[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectJOCID4[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectJOCID5[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
	        JockeyF.gSelectJOCID6[x] = (int) PubF.ArrayNum(lAry1, i);
			++i;
		}
	}
    
	/// <summary>
	/// Serialises slots 1 to length - 1 of the JockeyF selection arrays, eight fields each, in the
	/// order getRaceCardJockey reads. An array of length 1 produces an empty record.
	/// </summary>
	public static void  SaveRaceCardJockey () 
	{
	    string lStr = string.Empty;
		for(int x=1;x< UnityScript.Lang.Extensions.get_length((System.Array) JockeyF.gSelectRacCount) ;++x)
		{
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectRacCount[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectRacNo[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectJOCID1[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectJOCID2[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectJOCID3[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectJOCID4[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectJOCID5[x])), PubF.gSep);
	        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gSelectJOCID6[x])), PubF.gSep);
		}
		if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString("CRDData", PubF.EncodeStr(lStr));
	    }else{
	        UnityEngine.PlayerPrefs.SetString("CRDData", PubF.EncodeStr(lStr));
	    }
	}
    
    //[DL 取得・保存　ワールドジョッキー]
	public static void  getRaceWorldJockey () 
	{
	    // Reads the single "CRWData" record: race number at index 0, then jockey IDs 1 to 6 at
	    // indexes 1 to 6.
	    string lStr = string.Empty;
	    int i = 0;
		if (PubF.gNewSave){
	        lStr = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString("CRWData", string.Empty));
	    }else{
	        lStr = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString("CRWData", string.Empty));
	    }
	    UnityScript.Lang.Array lAry1 = PubF.getData2(lStr,PubF.gSep);
	    i=0;
        JockeyF.gRaceWorld_RacNo = (int) PubF.ArrayNum(lAry1, i);
		++i;
        JockeyF.gRaceWorld_JOCID1 = (int) PubF.ArrayNum(lAry1, i);
		++i;
        JockeyF.gRaceWorld_JOCID2 = (int) PubF.ArrayNum(lAry1, i);
		++i;
        JockeyF.gRaceWorld_JOCID3 = (int) PubF.ArrayNum(lAry1, i);
		++i;
        JockeyF.gRaceWorld_JOCID4 = (int) PubF.ArrayNum(lAry1, i);
		++i;
        JockeyF.gRaceWorld_JOCID5 = (int) PubF.ArrayNum(lAry1, i);
		++i;
        JockeyF.gRaceWorld_JOCID6 = (int) PubF.ArrayNum(lAry1, i);
		++i;
	}
    
	public static void  SaveRaceWorldJockey () 
	{
	    // Writes the seven world-jockey fields in the same order getRaceWorldJockey reads them.
	    string lStr = string.Empty;
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_RacNo)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_JOCID1)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_JOCID2)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_JOCID3)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_JOCID4)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_JOCID5)), PubF.gSep);
        lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( JockeyF.gRaceWorld_JOCID6)), PubF.gSep);
		if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString("CRWData", PubF.EncodeStr(lStr));
	    }else{
	        UnityEngine.PlayerPrefs.SetString("CRWData", PubF.EncodeStr(lStr));
	    }
	}
    
    //[DL 取得・保存　オッズ参照先サーバーキー]
	public static int  getRaceServerNo (long lRacCount, int lRacNo) 
	{   
	    // The key is race count, "U", race number; for example, count 120 and race 5 give "120U5".
	    // The value is stored as plain text without EncodeStr, so it is read raw and converted
	    // with PubF.Val. A missing key passes an empty string to Val.
	    int lResult = 0;
		if (PubF.gNewSave){
	        lResult = (int) PubF.Val(PreviewLabs.NewPlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "U"), PubF.CStr( lRacNo)), string.Empty));
	    }else{
	        lResult = (int) PubF.Val(UnityEngine.PlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "U"), PubF.CStr( lRacNo)), string.Empty));
	    }
	    return lResult;	
	}
    
	/// <summary>
	/// Stores the server number as plain text under the same "U" key that getRaceServerNo builds.
	/// It also appends that key plus gSep to the index string under "URI", which is likewise kept
	/// unencoded rather than through SaveKey.
	/// </summary>
	public static void  SaveRaceServerNo (long lRacCount, int lRacNo, int lServerNo) 
	{
	    string lKey2 = string.Empty;
	    string lKey = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "U"), PubF.CStr( lRacNo));
		if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString(lKey, PubF.CStr( lServerNo));
	        lKey2 = PreviewLabs.NewPlayerPrefs.GetString("URI", string.Empty);
	        lKey2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lKey2, lKey), PubF.gSep);
	        PreviewLabs.NewPlayerPrefs.SetString("URI", lKey2);
	    }else{
	        UnityEngine.PlayerPrefs.SetString(lKey, PubF.CStr( lServerNo));
	        lKey2 = UnityEngine.PlayerPrefs.GetString("URI", string.Empty);
	        lKey2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lKey2, lKey), PubF.gSep);
	        UnityEngine.PlayerPrefs.SetString("URI", lKey2);
	    }
	}
    
	public static void  DeleteOldRaceServerNo () 
	{
		string lKey2 = PreviewLabs.NewPlayerPrefs.GetString("URI", string.Empty);
	}
    
    //[DL 取得・保存　レース結果]
	public static string  getRaceResult (long lRacCount, int lRacNo) 
	{
	    // Race results use the key race count, "R", race number, for example "120R5". The value is
	    // returned as stored, without DecodeStr, and is empty when the key is missing.
	    string lResult = string.Empty;
		if (PubF.gNewSave){
	        lResult = PreviewLabs.NewPlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "R"), PubF.CStr( lRacNo)), string.Empty);
	    }else{
	        lResult = UnityEngine.PlayerPrefs.GetString(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "R"), PubF.CStr( lRacNo)), string.Empty);
	    }
	    return lResult;
	}
    
	/// <summary>
	/// Stores the result raw under the "R" key. The key is then appended to the "RRI" index, which,
	/// unlike "URI", goes through getKey and SaveKey and is therefore encoded.
	/// </summary>
	public static void  SaveRaceResult (long lRacCount, int lRacNo, string lResult) 
	{
	    string lKey2 = string.Empty;
	    string lKey = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "R"), PubF.CStr( lRacNo));
		if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString(lKey, lResult);
	    }else{
	        UnityEngine.PlayerPrefs.SetString(lKey, lResult);
	    }
	    lKey2 = getKey("RRI");
	    lKey2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lKey2, lKey), PubF.gSep);
	    UnityEngine.Debug.Log( Boo.Lang.Runtime.RuntimeServices.op_Addition("lStr=", lKey2));
	    SaveKey("RRI", lKey2);
	}
    
    //[DL 取得・保存　レース馬投票]
	public static string  getBetting (long lRacCount, int lRacNo, int lServerNo, int lUserID) 
	{
	    // A bet record lives under race count, "B", race number, for example "120B5". Its layout
	    // is marker "N", count, race number, server number, user ID, then five bet strings.
	    string lResult = string.Empty;
	    string lKey = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "B"), PubF.CStr( lRacNo));
		if (PubF.gNewSave){
	        lResult = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(lKey, string.Empty));
	    }else{
	        lResult = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString(lKey, string.Empty));
	    }
	    if (lResult != string.Empty){
	        UnityScript.Lang.Array lAry1 = PubF.getData2(lResult,PubF.gSep);
	        int i = 0;
	        // Skips the "N" marker at index 0.
	        ++i;
	        long lSavedRacCount = (long) PubF.ArrayNum(lAry1, i);
	        ++i;
	        long lSavedRacNo = (long) PubF.ArrayNum(lAry1, i);
	        ++i;
	        long lSavedServerNo = (long) PubF.ArrayNum(lAry1, i);
	        ++i;
	        long lSavedUserID = (long) PubF.ArrayNum(lAry1, i);
	        ++i;
	        string lWinStr = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	        ++i;
	        string lPlaceStr = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	        ++i;
	        string lQStr = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	        ++i;
	        string lPQStr = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	        ++i;
	        string lTStr = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	        ++i;
	        // Cleared so that a record with any mismatched identifier returns empty rather than
	        // the raw decoded record.
	        lResult = string.Empty;
	        // All four identifiers must match. For example, a bet saved for server 2 but requested
	        // for server 3 returns an empty string. On a match, the five bet strings are returned
	        // joined by gSep, each followed by it.
	        if (lRacCount == lSavedRacCount && lSavedRacNo == lRacNo && lSavedServerNo == lServerNo && lSavedUserID == lUserID){
	            lResult = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lResult, lWinStr), PubF.gSep);
	            lResult = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lResult, lPlaceStr), PubF.gSep);
	            lResult = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lResult, lQStr), PubF.gSep);
	            lResult = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lResult, lPQStr), PubF.gSep);
	            lResult = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lResult, lTStr), PubF.gSep);
	        }
	    }
		return lResult;
	}
    
	/// <summary>
	/// Writes the bet record in the layout getBetting parses, then registers its key in the encoded
	/// "BET" index. It does not flush.
	/// </summary>
	public static void  SaveBetting (long lRacCount, int lRacNo, int lServerNo, long lUserID, string lWinStr, string lPlaceStr, string lQStr, string lPQStr, string lTStr) 
	{
	    string lKey2 = string.Empty;
	    string lStr = string.Empty;
	    string lKey = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(PubF.CStr( lRacCount), "B"), PubF.CStr( lRacNo));
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, "N"), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( lRacCount)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( lRacNo)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( lServerNo)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( lUserID)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, lWinStr), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, lPlaceStr), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, lQStr), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, lPQStr), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, lTStr), PubF.gSep);    
	    if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString(lKey, PubF.EncodeStr(lStr));
	    }else{
	        UnityEngine.PlayerPrefs.SetString(lKey, PubF.EncodeStr(lStr));
	    }
	    lKey2 = getKey("BET");
	    // The search uses the key followed by gSep, so "120B1" is not treated as present just
	    // because "120B10" is listed. A result of 0 or less counts as absent, and only then is the
	    // key appended, which keeps each key listed once.
	    if (PubF.inStr(lKey2, Boo.Lang.Runtime.RuntimeServices.op_Addition(lKey, PubF.gSep)) <= 0){
	        lKey2 = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lKey2, lKey), PubF.gSep);
	        SaveKey("BET", lKey2);
	    }
	}
    
    //[DL 取得・保存　インアップデータ]
    public static void  getInApp () 
	{
	    // Reads the "IPPA" record via getKey. Indexes 0 and 1 are the random fillers written by
	    // SaveInApp and are skipped. Index 2 is status, 3 item, 4 buy count, and 5 to 9 are
	    // product ID, RndNo, order ID, payload and receipt number. The trailing filler at 10 is
	    // not read.
	    string lStr = string.Empty;
	    lStr = getKey("IPPA");
	    UnityScript.Lang.Array lAry1 = PubF.getData2(lStr,PubF.gSep);
	    int i =0;
	    ++i;
	    ++i;
	    InAppF.gBuyStore_Status = (int) PubF.ArrayNum(lAry1, i);
	    ++i;
	    InAppF.gBuyStore_Item = (int) PubF.ArrayNum(lAry1, i);
	    ++i;
	    InAppF.gBuyStore_BuyCount = (int) PubF.ArrayNum(lAry1, i);
	    ++i;
	    InAppF.gBuyStore_ProductID = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	    ++i;
	    InAppF.gBuyStore_RndNo = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	    ++i;
	    InAppF.gBuyStore_OrderID = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	    ++i;
	    InAppF.gBuyStore_Payload = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	    ++i;
	    InAppF.gBuyStore_ReceiptNo = (string) Boo.Lang.Runtime.RuntimeServices.Coerce(PubF.ArrayStr(lAry1, i, false), typeof(string));
	    ++i;
	}
    
    public static void  SaveInApp () 
	{
	    // lNewSave is always true, so the test below is equivalent to checking gNewSave, as the
	    // other methods do.
	    bool lNewSave = true;
	    string lStr = string.Empty;
	    // The two leading and one trailing RndShortStrNo fields must stay in place, because
	    // getInApp skips exactly two leading fields to find status at index 2.
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.RndShortStrNo()), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.RndShortStrNo()), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( InAppF.gBuyStore_Status)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( InAppF.gBuyStore_Item)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.CStr( InAppF.gBuyStore_BuyCount)), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, InAppF.gBuyStore_ProductID), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, InAppF.gBuyStore_RndNo), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, InAppF.gBuyStore_OrderID), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, InAppF.gBuyStore_Payload), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, InAppF.gBuyStore_ReceiptNo), PubF.gSep);
	    lStr = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(lStr, PubF.RndShortStrNo()), PubF.gSep);
	    if (PubF.gNewSave == lNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString("IPPA", PubF.EncodeStr(lStr));
	    }else{
	        UnityEngine.PlayerPrefs.SetString("IPPA", PubF.EncodeStr(lStr));
	    }
	}
    
	/// <summary>
	/// Resets every in-app field, deletes "IPPA" and calls DataSave. It is the only method here
	/// that commits the store itself, so the clearing is persisted immediately.
	/// </summary>
	public static void  ClearInApp () 
	{
	    InAppF.gBuyStore_Status = 0;
	    InAppF.gBuyStore_Item = 0;
	    InAppF.gBuyStore_BuyCount = 0;
	    InAppF.gBuyStore_ProductID = string.Empty;
	    InAppF.gBuyStore_RndNo = string.Empty;
	    InAppF.gBuyStore_OrderID = string.Empty;
	    InAppF.gBuyStore_Payload = string.Empty;
	    InAppF.gBuyStore_ReceiptNo = string.Empty;
	    DeleteKey("IPPA");
	    DataSave();
	}
    
    //[DL 取得・保存]
	public static string  getKey (string lKey) 
	{
	    // Generic read from the selected store, decoded with DecodeStr. A missing key passes an
	    // empty string to DecodeStr.
	    string lResult = string.Empty;
		if (PubF.gNewSave){
	        lResult = PubF.DecodeStr(PreviewLabs.NewPlayerPrefs.GetString(lKey, string.Empty));
	    }else{
	        lResult = PubF.DecodeStr(UnityEngine.PlayerPrefs.GetString(lKey, string.Empty));
	    }
	    return lResult;
	}
    
	/// <summary>
	/// Counterpart of getKey: encodes with EncodeStr and writes to the selected store without
	/// flushing.
	/// </summary>
	public static void  SaveKey (string lKey, string lStr) 
	{
		if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.SetString(lKey, PubF.EncodeStr(lStr));
	    }else{
	        UnityEngine.PlayerPrefs.SetString(lKey, PubF.EncodeStr(lStr));
	    }
	}
    
	/// <summary>
	/// Removes the key only from the store selected by gNewSave. A copy in the other store is left
	/// untouched.
	/// </summary>
	public static void  DeleteKey (string lKey) 
    {
		if (PubF.gNewSave){
	        PreviewLabs.NewPlayerPrefs.DeleteKey(lKey);
	    }else{
	        UnityEngine.PlayerPrefs.DeleteKey(lKey);
	    }
	}
    
	/// <summary>
	/// Commits pending writes of the selected store. None of the Set or Delete methods above do
	/// this themselves, so callers must invoke it after a batch of changes.
	/// </summary>
	public static void  DataSave () 
	{
	    if (PubF.gNewSave){
	    	PreviewLabs.NewPlayerPrefs.Flush();
	    }else{
	    	UnityEngine.PlayerPrefs.Save();
	    }
	}
    
    //PlayerPrefsに保存する際、改行コードを保存しようとするとエラーが発生してしまう
    //101 でいうと10と1でエラーが起きていました
    //とりあえず改行コードを別文字列に置き換えて対応しました
	public static string  NewSave_ChangeStr1 (string lData) {
		// Replaces every carriage return (Chr(13)) with the four-character placeholder "~~|!".
		// Other characters, including line feed, are left unchanged. Only the NewPlayerPrefs
		// branch of SaveMailSystemDetail uses this.
		lData = lData.Replace( PubF.Chr(13),"~~|!");
		UnityEngine.Debug.Log( Boo.Lang.Runtime.RuntimeServices.op_Addition("lData=", lData));
		return lData;
	}
    
	public static string  NewSave_ChangeStr2 (string lData) {
		// Reverses NewSave_ChangeStr1 by turning each "~~|!" back into Chr(13). It runs after
		// DecodeStr, mirroring the save side, where the replacement happens before EncodeStr.
		lData = lData.Replace("~~|!",  PubF.Chr(13));
		return lData;
	}
}
