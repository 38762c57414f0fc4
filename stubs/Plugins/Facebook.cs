// Stand-in for the Prime31 Facebook plug-in: sign-in never happens, so requests end with "not signed in".
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class FacebookAndroid
	{
		// Set when a sign-in screen would open, so the host can leave the app and come back to it.
		public static bool SignInOpened;
		public static void init(bool printDebug) { }
		public static void login() { SignInOpened = true; }
		public static void loginWithPublishPermissions(string[] permissions) { SignInOpened = true; }
		public static void logout() { }
		public static List<object> getSessionPermissions() { return new List<object>(); }
	}

	public class Facebook
	{
		public static readonly Facebook instance = new Facebook();

		public void graphRequest(string path, Action<string, object> completionHandler) { completionHandler("not signed in", null); }
		public void postMessageWithLinkAndLinkToImage(string message, string link, string linkName, string linkToImage, string caption, Action<string, object> completionHandler) { completionHandler("not signed in", null); }
	}
}
