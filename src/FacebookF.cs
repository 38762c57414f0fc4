/*
 * Shows an in-game share dialog that posts through FBF, runs Facebook register and
 * account-recovery flows, and caches friends' profile pictures. Start_Facebook loads the icon and
 * opens the dialog; Draw_Facebook, called each GUI frame, draws it, reads touches and calls
 * PostToFacebook while a post is in progress. PostToFacebook advances gPostStatus one step per
 * frame: it fills FBF's post fields, starts a type 2 login and post, and once FBF returns to
 * status 0 requests the user id and either starts a network request or closes with a message. The
 * register and recover processes log out, log in again and wait on gFBLoginStatus, retrying once.
 * AddFacebookIDToList, PrepareFacebookPhoto and getFacebookPic share arrays whose slots 1 to 500
 * hold downloaded pictures.
 */
using UnityEngine;

[System.Serializable]
public class FacebookF : MonoBehaviour
{
	public static bool gShowFacebook = false;
	public static bool gCloseFacebook = false;
	public static Vector2 lPressPos;	
	/// <summary>
	/// Hit areas for the share and close buttons, scaled by PubF from the same design coordinates
	/// used when drawing the share button.
	/// </summary>
	public static Rect ButFacebookShare = new Rect(PubF.ALeft(399), PubF.ATop(456), PubF.AWidth(78), PubF.AHeight(53));
	public static Rect ButFacebookClose = new Rect(PubF.ALeft(714), PubF.ATop(57), PubF.AWidth(80), PubF.AHeight(80));
	public static bool isPress = false;
	public static bool gMDFacebookShare;

	public static int gFBRegisterProcess = 0;
	public static int gFBRecoverProcess = 0;
	public static int gRegisterRetry = 0;
	public static int gRecoverRetry = 0;
	/// <summary>
	/// Post steps: 0 idle, 1 share pressed, 3 fill the post and start FBF, 4 wait for FBF to
	/// finish.
	/// </summary>
	public static int gPostStatus = 0;
	public static bool gShareToItem = false;
	/// <summary>
	/// Failed logins during one share: the first retries the post from step 1, the second gives up.
	/// </summary>
	public static int gNoofTry = 0;
		
	public static string gPostMessage = string.Empty;
	
	//Start to call FB
	public static void Start_Facebook(bool lShareToItem, string lPostMessage)
	{
		LoadPublicTexture();
		gPostStatus = 0;
		gPostMessage = lPostMessage;
		gShareToItem = lShareToItem;
		gCloseFacebook = false;
		gShowFacebook = true;
	}
	
	//Draw Facebook
	public static void Draw_Facebook(float lTimeElapsed)
	{
		bool lChk = true;
		if (gShowFacebook == lChk)
		{

			DrawF.Draw_Box(3, TxtF.Facebook_ShareTitle);
			DrawF.DrawTextureResize(Texicon_512x512, 143, 220, 40);
			// The placeholder shares the input's box and is drawn only while the message is empty.
			gPostMessage = DrawF.InputText(gPostMessage, 136, 136, 607, 62, new Vector3(1,1,0), 50, Color.white, GUI.color, 3, false);
			if (gPostMessage == string.Empty)
				DrawF.DrawText(TxtF.Facebook_Message, 136, 136, 607, 62, new Vector3(1,1,0), Color.gray, GUI.color, 3);
			
			if (gShareToItem == lChk)
			{
				//Get More Points
				DrawF.DrawText(TxtF.Facebook_RaceText1, 428, 220, 332, 43, new Vector3(1,1,0), Color.white, GUI.color, 3);
				DrawF.DrawText(TxtF.Facebook_RaceText2, 428, 270, 332, 43, new Vector3(1,1,0), Color.white, GUI.color, 3);
				
				DrawF.DrawText(TxtF.Facebook_RaceText3, 428, 320, 332, 43, new Vector3(1,1,0), Color.white, GUI.color, 3);
			}
			else{
				//Called by Facebook icon or Register for G1 to G3
				DrawF.DrawText(TxtF.Facebook_Text1, 428, 220, 332, 43, new Vector3(1,1,0), Color.white, GUI.color, 3);
				DrawF.DrawText(TxtF.Facebook_Text2, 428, 270, 332, 43, new Vector3(1,1,0), Color.white, GUI.color, 3);
				DrawF.DrawText("G1 (" + PubF.CStr(PubF.gUserG1) + ")", 428, 320, 332, 43, new Vector3(1,1,0), Color.white, GUI.color, 3);
			}
			//Share
			DrawF.DrawButtonDown(PubF.TexFB_btn_facebook, 399, 456, gMDFacebookShare);

			// Also runs at step 0 when FBF reports failure, so a failed login is always handled
			// and reset.
			if (gPostStatus > 0 || New_ResultLogger.gFBLoginStatus == -1)
				PostToFacebook(1);
			
			// Touches are ignored while a network request or a message box is showing.
			if (NetProcessF.gNetProcessStart == lChk || MsgBoxF.gShowMsgBox == lChk)
			{
				
			}
			else{
				MouseMove();
				MouseDown();
				MouseUp();
			}
			
			//After Complete call Facebook close
			if (gCloseFacebook == lChk)
			{
				// Closing happens after the frame's drawing, so the icon is unloaded only once it
				// is no longer drawn.
				gShowFacebook = false;
				ClearPublicTexture();
			}
		}
	}
	
	
	
	public static void MouseUp()
	{
		bool lChk = true;
		if (gShowFacebook == lChk)
		{
			lPressPos = ControlF.MouseUpEvent();
			
			// Cleared on each release so the first match wins, in order share, close, then the
			// water effect.
			isPress = false;
			
			// Share is accepted only at step 0, so tapping during a post does not restart it; it
			// also resets the retry count.
			if (isPress == false && gPostStatus == 0 && ControlF.isMouseUp(ButFacebookShare, lPressPos.x, lPressPos.y))
			{
				gNoofTry = 0;
				gPostStatus = 1;
				SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
				isPress = true;
			}
			if (isPress == false && ControlF.isMouseUp(ButFacebookClose, lPressPos.x, lPressPos.y))
			{
				gCloseFacebook = true;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				isPress = true;
			}
		}
		// A release that hit no button starts the water effect at the touch point.
		if (isPress == false && ControlF.isMouseUp(PubF.ButWater, lPressPos.x, lPressPos.y))
		{
			PubF.gWaterInterval = 250;
			PubF.gWaterLeft = (int)lPressPos.x;
			PubF.gWaterTop = (int)lPressPos.y;
			isPress = true;
		}
		
	}
	
	public static void MouseDown()
	{
		bool lChk = true;
		if (gShowFacebook == lChk)
		{
			lPressPos = ControlF.MouseDownEvent();
			gMDFacebookShare = ControlF.isMouseDown(ButFacebookShare, lPressPos.x, lPressPos.y);
		}
	}
	
	public static bool MouseMove()
	{
		bool lChk = false;
		
		return lChk;
	}
	
	//Type: 1 is GUI Facebook
	public static void PostToFacebook(int lPostType)
	{
		bool lChk = true;
		// On failure the status goes back to 0 and the session is logged out, then the post is
		// retried once from step 1 or the dialog closes with a failure message.
		if (New_ResultLogger.gFBLoginStatus == -1)//Login Failure
		{
			New_ResultLogger.gFBLoginStatus = 0;
			gPostStatus = 0;
			Debug.Log("FBF.FacebookLogout");
			FBF.FacebookLogout();
			if (gNoofTry == 0)
			{
				gNoofTry = 1;
				gPostStatus = 1;
			}
			else{
				gCloseFacebook = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_ShareFailure"), 1);
			}
		}
		else if (gPostStatus == 1)
		{
			// Step 1 moves straight to 3 one frame later.
			gPostStatus = 3;
		}
		else if (gPostStatus == 3) // Ask for Share otherwise logout after share success
		{
			FBF.gFBPostMsg = gPostMessage + "\n";
			FBF.gFBPostLink = LangF.gFacebookLink;
			FBF.gFBPostLinkToImage = "http://www.mobile-assets.example/iHRMobile2/FB_icon.png";
			FBF.gFBPostLinkName = LangF.gFBDspName;
			
			Debug.Log("Start Post Message");
			// Type 2 with login: FBF logs in, asks for publish permission if needed and posts,
			// then reports 0 or -1.
			FBF.FacebookLogin(2, false, true );
			gPostStatus = 4;
		}
		else if (gPostStatus == 4 && New_ResultLogger.gFBLoginStatus == 0)  //Post Type =0 Login Only, 1=Login and Post
		{
			gPostStatus = 0;
			// Type 3 without login puts FBF straight at status 4, so it fetches the id and name
			// with the current session.
			FBF.FacebookLogin(3, false, false);

			// Sharing for an item starts network request Q01; otherwise the dialog closes with a
			// success message.
			if (gShareToItem == lChk)
			{
				NetProcessF.gNetProcessStart = true;
				NetProcessF.gConnectType = "Q01";
			}
			else
			{
				gCloseFacebook = true;
				MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_ShareSuccess"), 1);
			}
		}
		
	}

	public static Texture2D Texicon_512x512 = null;
    public static void LoadPublicTexture()
    {
        Texicon_512x512 = (Texture2D)PubF.LoadTextureFromRes(Texicon_512x512,"icon_512x512");

    }
	
	//Clean Texture
    public static void ClearPublicTexture()
    {
        Debug.Log("FacebookF.ClearPublicTexture");
        // Pairs with LoadPublicTexture; Draw_Facebook calls this when the dialog closes.
        Resources.UnloadAsset(Texicon_512x512);
        Texicon_512x512 = null;
    }

    public static bool gFB_StartGetPic = false;
    /// <summary>
    /// Slot 0 is never used, so a returned slot of 0 means none; picture status per slot: 1 queued,
    /// 2 downloading, 3 done, 4 failed.
    /// </summary>
    public static string[] gFB_FBID = new string[501];
    public static WWW[] gFB_WWW = new WWW[501];
    public static Texture2D[] gFB_Tex = new Texture2D[501];
    public static int[] gFB_GetPicStatus = new int[501];
    /// <summary>
    /// Next slot to fill; it wraps from 500 back to 1, so the 501st new id overwrites slot 1.
    /// </summary>
    public static int gFB_CurPoint = 1;

    //Add new Facebook ID to point and see if it exist.
    //Return gFB_Point.
    public static int AddFacebookIDToList(string lFBID)
    {
        bool lStartNew = true;
        bool lChk = true;
        int X = 0;
        int lFB_Point = 0;
        // An empty id returns 0 and queues nothing.
        if (lFBID != string.Empty)
        {
            X = 1;
            // A known id returns its slot with no new download, so repeated calls for the same
            // friend cost one download.
            while (X < gFB_FBID.Length)
            {
                if (gFB_FBID[X] == lFBID)
                {
                    lStartNew = false;
                    lFB_Point = X;
                    break;
                }
                X++;
            }
        }
        else
        {
            lStartNew = false;
        }

        if (lStartNew == lChk)
        {
            gFB_StartGetPic = true;
            gFB_FBID[gFB_CurPoint] = lFBID;
            gFB_Tex[gFB_CurPoint] = null;
            gFB_WWW[gFB_CurPoint] = null;
            gFB_GetPicStatus[gFB_CurPoint] = 1;
            lFB_Point = gFB_CurPoint;
            gFB_CurPoint = gFB_CurPoint + 1;
            if (gFB_CurPoint >= gFB_FBID.Length)
                gFB_CurPoint = 1;
        }
        return lFB_Point;
    }

    public static void PrepareFacebookPhoto()
    {
        bool lChk = true;
        // Called every frame; does nothing once no slot is queued or downloading.
        if (gFB_StartGetPic == lChk)
        {
            Debug.Log("gFB_StartGetPic=" + gFB_StartGetPic.ToString());
            int X = 0;
            // Cleared first and set again below while any slot is still 1 or 2, so polling
            // continues until all downloads settle.
            gFB_StartGetPic = false;
            X = 1;
            while (X < gFB_FBID.Length)
            {
                if (gFB_GetPicStatus[X] == 1)
                {
                    gFB_GetPicStatus[X] = 2;
                    // Starts the download from the Graph API picture endpoint for that id, at low
                    // thread priority.
                    gFB_WWW[X] = new WWW("https://graph.facebook.com/" + gFB_FBID[X] + "/picture");
                    gFB_WWW[X].threadPriority = ThreadPriority.Low;
                    Debug.Log("gFB_GetPicStatus[x]=2");
                }
                else if (gFB_GetPicStatus[X] == 2 && gFB_WWW[X].isDone == true)
                {
                    // A finished download keeps its texture at step 3 or drops it at step 4; the
                    // request is released either way.
                    if (gFB_WWW[X].error == null)
                    {
                        gFB_Tex[X] = gFB_WWW[X].texture;
                        gFB_GetPicStatus[X] = 3;
                        gFB_WWW[X] = null;
                        Debug.Log("gFB_GetPicStatus[x]=3");
                    }
                    else
                    {
                        gFB_Tex[X] = null;
                        gFB_GetPicStatus[X] = 4;
                        gFB_WWW[X] = null;
                        Debug.Log("gFB_GetPicStatus[x]=4");
                    }
                }
                if (gFB_GetPicStatus[X] == 1 || gFB_GetPicStatus[X] == 2)
                    gFB_StartGetPic = true;
                X++;
            }
        }
    }

    /// <summary>
    /// Queues the id if it is new and returns its picture once downloaded and at least 30 by 30
    /// pixels; until then, or for an empty id, it returns the default PubF.TexFB_Photo.
    /// </summary>
    public static Texture2D getFacebookPic(string lFBID)
    {
        int lFB_Point = 0;
        bool lChk = true;
        if (lFBID != string.Empty)
            lFB_Point = AddFacebookIDToList(lFBID);
        if (lFB_Point > 0)
        {
            if (gFB_GetPicStatus[lFB_Point] == 3
                && ((Texture)gFB_Tex[lFB_Point]).width >= 30 && ((Texture)gFB_Tex[lFB_Point]).height >= 30
                && gFB_Tex[lFB_Point] != null)
                lChk = false;
        }
        if (lChk == true)
            return PubF.TexFB_Photo;
        else
            return gFB_Tex[lFB_Point];
    }


	public static void OpenFacebook(string lFacebookLink, string lFacebookAppLink)
	{
		
	 	float time1 = Time.timeSinceLevelLoad;
		EtceteraF.ShowWeb(lFacebookLink);
        
	}

    public static void FacebookRegister_Start()
    {
        // Only arms the flow; FacebookRegister_Process must be called repeatedly to run one step
        // per call.
        gFBRegisterProcess = 1;
    }
    public static void FacebookRegister_Process()
    {
        if (gFBRegisterProcess != 0)// 0=None, 1=LogoutFB, 2=LoginFB, 3=Waiting for Login
        {
            if (gFBRegisterProcess == 1)//Logout Facebook
            {
                FBF.FacebookLogout();
                gFBRegisterProcess = 2;
            }
            else if (gFBRegisterProcess == 2) //Login Facebook
            {
                // Forcing status 0 lets FacebookLogin's idle check pass even after an earlier
                // failure.
                New_ResultLogger.gFBLoginStatus = 0;
                FBF.FacebookLogin(1, false, true);
                
				gFBRegisterProcess = 3;
            }
            else if (gFBRegisterProcess == 3) //Waiting for Login Facebook
            {
                if (New_ResultLogger.gFBLoginStatus == 0)
                {
                    // Success needs a non-empty gFBMeID; it then starts network request U14.
                    if (FBF.gFBMeID != string.Empty)
                    {
                        gFBRegisterProcess = 0;
                        NetProcessF.gNetProcessStart= true;
                        NetProcessF.gConnectType = "U14";
                    }
                    else
                    {
                        // Only while gRegisterRetry is 0 does a failure restart the flow from
                        // logout; after that, failures show the login failure message.
                        if (gRegisterRetry == 0)
                        {
                            gRegisterRetry++;
                            FacebookRegister_Start();
                        }
                        else
                        {
                            gFBRegisterProcess = 0;
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_FacebookLoginFailure"), 1);
                        }
                    }
                }
                else if (New_ResultLogger.gFBLoginStatus == -1)
                {
                    if (gRegisterRetry == 0)
                    {
                        gRegisterRetry++;
                        FacebookRegister_Start();
                    }
                    else
                    {
                        gFBRegisterProcess = 0;
                        MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_FacebookLoginFailure"), 1);
                    }
                }
                
            }
            
        }
    }
	
    public static void FacebookRecover_Start()
    {
        // Same steps as registration but on its own process and retry fields.
        gFBRecoverProcess = 1;
    }
    //1st. Logout Facebook
    //2nd. Login to Facebook
    //3. Check Login Status
    public static void FacebookRecover_Process()
    {
        if (gFBRecoverProcess != 0)// 0=None, 1=LogoutFB, 2=LoginFB, 3=Waiting for Login
        {
            if (gFBRecoverProcess == 1)//Logout Facebook
            {
                FBF.FacebookLogout();
                gFBRecoverProcess = 2;
            }
            else if (gFBRecoverProcess == 2) //Login Facebook
            {
                New_ResultLogger.gFBLoginStatus = 0;
                FBF.FacebookLogin(1, false, true);
				gFBRecoverProcess = 3;
            }
            else if (gFBRecoverProcess == 3) //Waiting for Login Facebook
            {
                if (New_ResultLogger.gFBLoginStatus == 0)
                {
                    if (FBF.gFBMeID != string.Empty)
                    {
                        // The recovered id goes to LoginScrF.gRecoverFBID before network request
                        // L01 starts.
                        LoginScrF.gRecoverFBID = FBF.gFBMeID;
                        gFBRecoverProcess = 0;
                        NetProcessF.gNetProcessStart = true;
                        NetProcessF.gConnectType = "L01";
                    }
                    else
                    {
                        if (gRecoverRetry == 0)
                        {
                            gRecoverRetry++;
                            FacebookRecover_Start();
                        }
                        else
                        {
                            gFBRecoverProcess = 0;
                            MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_FacebookRecoverFailure"), 1);
                        }
                    }
                }
                else if (New_ResultLogger.gFBLoginStatus == -1)
                {
                    // Only while gRecoverRetry is 0 does a failure restart from logout; after
                    // that, failures show the recover failure message.
                    if (gRecoverRetry == 0)
                    {
                        gRecoverRetry++;
                        FacebookRecover_Start();
                    }
                    else
                    {
                        gFBRecoverProcess = 0;
                        MsgBoxF.Start_MsgBox(TxtF.getMsg("Facebook_FacebookRecoverFailure"), 1);
                    }
                }
            }
        }
    }

}
