using UnityEngine;
using Prime31;

[System.Serializable]
public class FlurryF : MonoBehaviour
{
    public static FlurryAnalytics FlurryAccess = null;

    public static void Flurry_Init()
    {
        #if UNITY_ANDROID
        FlurryAnalytics.startSession( "YOUR_ANDROID_FLURRY_API_KEY", false);
        #else
        FlurryAnalytics.startSession( "YOUR_IOS_FLURRY_API_KEY", false);
        #endif
    }

    public static void Flurry_setUserID(long lUserID)
    {
        FlurryAnalytics.setUserID( PubF.CStr(lUserID));
    }

    public static void Flurry_logEvent(string lEvents)
    {
        FlurryAnalytics.logEvent( lEvents);
    }
}
