using UnityEngine;
using Prime31;

[System.Serializable]
public class EtceteraF : MonoBehaviour
{
    public static EtceteraAndroid EtceteraAccess = null;
	//Show URL.
    public static void ShowWeb(string lURL)
    {
        #if UNITY_ANDROID
        Application.OpenURL (lURL);
        #endif
    }
    //Create Schedule Notification ID.
    public static long ScheduleNotification(long lNoofSec, string lTitle, string lMsg)
    {
        long lSchID;
        lSchID = 0;
        
        #if UNITY_ANDROID
        var notificationConfig = new AndroidNotificationConfiguration( lNoofSec, lTitle, lMsg, string.Empty ).build();
        lSchID = EtceteraAndroid.scheduleNotification( notificationConfig );
        #endif
        return lSchID;
    }
    //Delete Schedule Notification with ID.
    public static int[] gSchID = new int[6];
    public static void CancelNotification(long lSchID)
    {
        #if UNITY_ANDROID
        if ((int)lSchID == 0)
        {
            int X;
            for (X=1; X<gSchID.Length; X++)
            {
                if (gSchID[X] != 0)
                {
                    EtceteraAndroid.cancelNotification( gSchID[X]);
                    gSchID[X] = 0;
                }
            }
        }
        else
        {
            EtceteraAndroid.cancelNotification( (int)(lSchID));
        }
        #endif
    }
}
