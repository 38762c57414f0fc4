// Stand-in for the PreviewLabs player-prefs plug-in: a thin layer over UnityEngine.PlayerPrefs.
using UnityEngine;

namespace PreviewLabs
{
	public class NewPlayerPrefs
	{
		public static string GetString(string key, string defaultValue) { return PlayerPrefs.GetString(key, defaultValue); }
		public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); }
		public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(key); }
		public static void DeleteAll() { PlayerPrefs.DeleteAll(); }
		public static void Flush() { PlayerPrefs.Save(); }
	}
}
