/*
 * Runs Facebook login, publish permission, posting and the user id lookup as a state machine in
 * New_ResultLogger.gFBLoginStatus, advanced by one step each frame. FacebookLogin arms a request
 * and starts the login; Update then moves it on: statuses 1 and 3 wait for login dialogs, 2 asks
 * for publish_actions if missing, and 4 runs the task chosen by gFBType. The callbacks
 * FBPostImageHandler and FBGetIDHandler store results in static fields and set status 0 on success
 * or -1 on failure. Waits count gFBTimeoutInterval down in milliseconds of frame time.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

[System.Serializable]
public class FBF : MonoBehaviour
{
	public static FacebookAndroid FacebookAccess = null;
	public static string gFBMeID = string.Empty;
	public static string gFBPostMsg = string.Empty;
	public static string gFBPostLink = string.Empty;
	public static string gFBPostLinkName = string.Empty;
	public static string gFBPostLinkToImage = string.Empty;
	public static string gFBPostCaption = string.Empty;
	public static string[] gFBFriendID = new string[0];
	/// <summary>
	/// Task run once status reaches 4: 2 posts a message with link and image, 3 fetches the user's
	/// id and name; 4 or a call with lLogin false skips the login call.
	/// </summary>
	public static int gFBType = 0;
	/// <summary>
	/// Post steps: 0 start, 1 send next frame, 2 waiting for the callback, 3 done, 4 failed.
	/// </summary>
	public static int gFBPostStatus = 0;
	/// <summary>
	/// Id lookup steps: 1 send the request, 2 waiting, 3 done, 4 failed.
	/// </summary>
	public static int gFBGetIDStatus = 0;
	public static int gFBCapScrStatus = 0;
	public static int gFBGetFriendStatus = 0;
	public static long gFBNoofFriend = 0;
	/// <summary>
	/// Pauses seen while a login dialog is pending; the login timeout only starts counting at 2.
	/// </summary>
	public static int gFBLoginBox = 0;

	public string[] permissions = new string[1];
	public string lDataPath = string.Empty;

	public static byte[] gFBbytes;
	public float lCaptureInterval;
	public float lTimeElapsed;
	/// <summary>
	/// Milliseconds left in the current wait; each step that starts a wait resets it.
	/// </summary>
	public static float gFBTimeoutInterval = 2500;

	public static bool gFBDisplayMsgBox = false;
	
	//Login to Facebook.
	//gFBLoginStatus -1=Login Failure; null=Not Login; 0=Login Success
	//gFBType is Login Type. 1=Login Only; 2=Post WithLinkAndLinkToImage
	public static void FacebookLogin(int lType, bool lDisplayMsgBox, bool lLogin)
	{
		bool lChk = true;
		// A new request is armed only when idle at status 0; calls made during another request do
		// nothing.
		if (New_ResultLogger.gFBLoginStatus == 0)
		{
			gFBType = lType;
			gFBDisplayMsgBox = lDisplayMsgBox;
			
			gFBLoginBox = 0;
			gFBPostStatus = 0;
			// Starting at 1 makes a type 3 request send its graph call on the first step at status
			// 4.
			gFBGetIDStatus = 1;
			gFBCapScrStatus = 0;
			gFBGetFriendStatus = 1;
			if (gFBType == 4)
			{
				New_ResultLogger.gFBLoginStatus = 4;
			}
			else
			{
				if (lLogin == lChk)
				{
					New_ResultLogger.gFBLoginStatus = 1;
					FacebookAndroid.login();
				    gFBTimeoutInterval = 2500;
				}
				else{
					New_ResultLogger.gFBLoginStatus = 4;
				}
			}
		}
		
	}
	
	public void Update ()
	{
		
	    // Frame time in milliseconds, the unit of gFBTimeoutInterval: at 30 fps each frame takes
	    // about 33, so 2500 lasts about 75 frames.
	    lTimeElapsed = Time.deltaTime*1000;
		if (New_ResultLogger.gFBLoginStatus == 1) //Login to Facebook read_stream publish_stream
		{
			if (gFBLoginBox >= 2)
				FBTimeoutLogout();
		}
		else if (New_ResultLogger.gFBLoginStatus == 2)
		{
			List<object> lPerms = FacebookAndroid.getSessionPermissions();
			bool lPublish_actions = false;
			// Publishing needs publish_actions among the session permissions; without it a second
			// login asks for it and waits at status 3.
			foreach(object V_Perm in lPerms)
			{	
				if (object.Equals(V_Perm, "publish_actions")){
					lPublish_actions = true;
					break;
				}
			}
			
			if (!lPublish_actions)
			{
				permissions[0] = "publish_actions";
				FacebookAndroid.loginWithPublishPermissions(permissions);
				New_ResultLogger.gFBLoginStatus = 3;
				gFBLoginBox = 0;
                gFBTimeoutInterval = 2500;
			}
			else
			{
				New_ResultLogger.gFBLoginStatus = 4;
			}
		}
		else if (New_ResultLogger.gFBLoginStatus == 3) //Login to Facebook publish_stream
		{
			if (gFBLoginBox >= 2)
				FBTimeoutLogout();
		}
		else if (New_ResultLogger.gFBLoginStatus == 4) // Permission Granted
		{
			//Post Type
			if (gFBType == 2)//Post Picture with msg
			{
				// The first frame at status 4 only moves to step 1, so the post goes out on the
				// next frame.
				if (gFBPostStatus == 0)
				{
					gFBPostStatus = 1;
				}
				else if (gFBPostStatus == 1)
				{
					gFBPostLinkToImage = "http://www.mobile-assets.example/iHRMobile2/FB_icon.png";
					Facebook.instance.postMessageWithLinkAndLinkToImage(gFBPostMsg,gFBPostLink,gFBPostLinkName, gFBPostLinkToImage,gFBPostCaption, FBPostImageHandler);
					gFBPostStatus = 2; 
					// The post callback gets 20000 ms before FBTimeoutLogout gives up.
					gFBTimeoutInterval = 20000;
				}
				else if (gFBPostStatus == 2)
				{//Wait until post Finished or Failure
					// If the callback has not moved the post to step 3 or 4 in time, this logs out
					// and marks failure.
					FBTimeoutLogout();
				}
				else if (gFBPostStatus == 3)//Post Complete
				{
					New_ResultLogger.gFBLoginStatus = 0;
				}
				else if (gFBPostStatus == 4)//Post Failure
				{
					New_ResultLogger.gFBLoginStatus = -1;
				}
			}
			
			//Get ID type
			if (gFBType == 3)//Get ID
			{
				Debug.Log("gFBGetIDStatus=" + gFBGetIDStatus.ToString());
				if (gFBGetIDStatus == 1)
				{
					// Clearing both first lets FBGetIDHandler treat a reply with no id as a
					// failure.
					gFBMeID = string.Empty;
					gFBMeName = string.Empty;
					Facebook.instance.graphRequest("me?fields=id,name", FBGetIDHandler);
					gFBGetIDStatus = 2;
					gFBTimeoutInterval = 15000;
				}
				else if (gFBGetIDStatus == 2)
				{//Wait until request Finished or Failure
					// This wait fails after 15000 ms without logging out, unlike the post wait.
					gFBTimeoutInterval = gFBTimeoutInterval - lTimeElapsed;
					if (gFBTimeoutInterval <= 0)
					{
						gFBGetIDStatus = 4;
						New_ResultLogger.gFBLoginStatus = -1;
					}
				}
				else if (gFBGetIDStatus == 3)//Get ID Complete
				{
					New_ResultLogger.gFBLoginStatus = 0;
				}
				else if (gFBGetIDStatus == 4)//Get ID Failure
				{
					New_ResultLogger.gFBLoginStatus = -1;
				}
			}
		}
	}

	//Start Facebook.Login is needed. FacebookAndoridManager.cs
	public static void FacebookInit(string lAppID)
	{
		FacebookAndroid.init(false);
	}
	
	//Logout from Facebook.
	public static void FacebookLogout()
	{
		FacebookAndroid.logout();
	}
	
	public void FBPostImageHandler(string error, object result)
	{
		if (error != null)
		{
			gFBPostStatus = 4;
			Debug.Log("FBPostImageHandler=" + error);
			New_ResultLogger.gFBLoginStatus = -1;
		}
		else
		{
			gFBPostStatus = 3;
			Debug.Log("Post Image Success");
			New_ResultLogger.gFBLoginStatus = 0;
		}
	}
	
	
	public void FBGetIDHandler(string error, object result)
	{
		Debug.Log("FBGetIDHandler"+error);
		if (error == null)
		{
			Debug.Log("FBGetIDHandler no error");
			New_ResultLogger.logObject(result);

			string lDataTitle = string.Empty;

			// The loop reads gRLStr as tokens split by "~" and takes the token after a key named
			// id or name as its value; for "id~42~name~Ann~" it sets gFBMeID to 42 and gFBMeName
			// to Ann.
			while (PubF.inStr(New_ResultLogger.gRLStr, "~") > 0)
			{	
	        	PubF.gGDArr = PubF.getData(New_ResultLogger.gRLStr, "~");
				New_ResultLogger.gRLStr = PubF.gGDArr[1];
				lDataTitle = PubF.gGDArr[0];

				if (lDataTitle == "id")
				{
					PubF.gGDArr = PubF.getData(New_ResultLogger.gRLStr, "~");
					New_ResultLogger.gRLStr = PubF.gGDArr[1];
					gFBMeID = PubF.gGDArr[0];
				}
				else if (lDataTitle == "name")
				{
					PubF.gGDArr = PubF.getData(New_ResultLogger.gRLStr, "~");
					New_ResultLogger.gRLStr = PubF.gGDArr[1];
					gFBMeName = PubF.gGDArr[0];
				}
			}

			Debug.Log("gRLStr=" + New_ResultLogger.gRLStr + " / " + gFBMeID + " / " + gFBMeName);

			if (gFBMeID == string.Empty)
			{
				New_ResultLogger.gFBLoginStatus = -1;
				gFBGetIDStatus = 4;
			}
			else
			{
				New_ResultLogger.gFBLoginStatus = 0;
				gFBGetIDStatus = 3;
			}
		}
		else
		{
			Debug.Log("FBGetIDHandler error");
			if (error == string.Empty)
				Debug.Log("error=empty");
			New_ResultLogger.gFBLoginStatus = -1;
			gFBGetIDStatus = 4;
		}
	}
	
	
	public void FBTimeoutLogout()
	{
		// Shared by the login and post waits and called once per frame, so the interval drains by
		// real elapsed time.
		gFBTimeoutInterval = gFBTimeoutInterval- lTimeElapsed;
		if (gFBTimeoutInterval <= 0)
		{
			FacebookAndroid.logout();
		 	if (New_ResultLogger.gFBLoginStatus == 4 && gFBPostStatus == 2)
		 	{
				New_ResultLogger.gFBLoginStatus = -1;
			}
			else{
				New_ResultLogger.gFBLoginStatus = -1;
			}
		 	Debug.Log("FBTimeoutLogout=" + New_ResultLogger.gFBLoginStatus.ToString());
		}
	}

    public static string gFBMeName = string.Empty;
	public static string gFBMeEmail = string.Empty;
		
	public static string[] gPerm = new string[2];

	public static string gWinError = string.Empty;
	/// <summary>
	/// Sets the status directly, 4 on success so Update runs the chosen task and -1 on error, and
	/// appends the outcome text to gWinError.
	/// </summary>
	public static void FBWP8_LoginHandler(string lToken, object error)
	{
		if (error == null)
		{
			gWinError = gWinError + "No Error";
			New_ResultLogger.gFBLoginStatus = 4;
		}
		else
		{
			gWinError = gWinError + error.ToString();
			New_ResultLogger.gFBLoginStatus = -1;
		}
	}
	//gFBLoginBox 1st=Yes Go to Facebook 2nd=Back
	public void OnApplicationPause()
	{
		Debug.Log("OnApplicationPause");
		// Counts only while a login dialog is pending at status 1 or 3.
		if (New_ResultLogger.gFBLoginStatus == 1 || New_ResultLogger.gFBLoginStatus == 3)
		{
			gFBLoginBox = gFBLoginBox + 1;
			Debug.Log("gFBLoginBox=true=" + gFBLoginBox.ToString());
		}
	}	
}
