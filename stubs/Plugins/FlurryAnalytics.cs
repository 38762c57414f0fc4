// Stand-in for the Prime31 Flurry analytics plug-in: the session, user and events are recorded, not sent.
using System.Collections.Generic;

namespace Prime31
{
	public class FlurryAnalytics
	{
		public static readonly List<string> Events = new List<string>();
		public static string SessionKey, UserID;

		public static void startSession(string apiKey, bool enableCrashReporting) { SessionKey = apiKey; }
		public static void setUserID(string userID) { UserID = userID; }
		public static void logEvent(string eventName) { Events.Add(eventName); }
	}
}
