// Stand-in for the Prime31 Etcetera Android plug-in: notifications and web views are recorded, not shown.
using System.Collections.Generic;

namespace Prime31
{
	public class AndroidNotificationConfiguration
	{
		public long Seconds;
		public string Title, Message, Extra;

		public AndroidNotificationConfiguration(long seconds, string title, string message, string extra) { Seconds = seconds; Title = title; Message = message; Extra = extra; }
		public AndroidNotificationConfiguration build() { return this; }
	}

	public class EtceteraAndroid
	{
		// Pending notifications by id; ids start at 1, as 0 stands for "all" to the game.
		public static readonly Dictionary<int, AndroidNotificationConfiguration> Scheduled = new Dictionary<int, AndroidNotificationConfiguration>();
		public static readonly List<string> WebViews = new List<string>();
		static int lastID;

		public static int scheduleNotification(AndroidNotificationConfiguration config) { Scheduled[++lastID] = config; return lastID; }
		public static void cancelNotification(int id) { Scheduled.Remove(id); }
		public static void showWebView(string url) { WebViews.Add(url); }
	}
}
