// Stand-in of the game's scenes, which are not written: which of the game's MonoBehaviours each scene holds.
using System;
using System.Collections.Generic;

namespace Player
{
	public static class Scenes
	{
		// Every scene holds these beside its screen class.
		public static readonly Type[] Common = { typeof(NetF), typeof(SoundF), typeof(FBF) };

		static readonly Dictionary<string, Type> Screens = new Dictionary<string, Type>
		{
			["LoginScr"] = typeof(LoginScrF), ["MainScr"] = typeof(MainScrF), ["Ranch"] = typeof(RanchF),
			["Breed"] = typeof(BreedF), ["BuyHorse"] = typeof(BuyHorseF), ["RaceList"] = typeof(RaceListF),
			["RaceCard"] = typeof(RaceCardF), ["RaceResult"] = typeof(RaceResultF), ["Record"] = typeof(RecordF),
			["UserInfo"] = typeof(UserInfoF), ["Friend"] = typeof(FriendF), ["UserGroup"] = typeof(UserGroupF),
			["Setting"] = typeof(SettingF), ["Gift"] = typeof(GiftF), ["Mail"] = typeof(MailF),
		};

		// The screen class of a scene; every racecourse (PlayGround_…) is run by MainF.
		public static Type ScreenOf(string scene)
		{
			if (scene.StartsWith("PlayGround_", StringComparison.Ordinal))
				return typeof(MainF);
			return Screens.TryGetValue(scene, out Type t) ? t : null;
		}
	}
}
