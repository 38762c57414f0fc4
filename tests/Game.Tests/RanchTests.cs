using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RanchTests
	{
		// A user of the stand-in server, signed in on the client as the login screen and U01 leave it, with horses on the ranch.
		// Pedigrees stay cached on the client by number, so each test numbers its horses afresh.
		static long firstID = 100000;

		internal static User SignIn(int ranchHorses, int maxHorse = 5)
		{
			PubF.gLang = 2;
			LangF.ChangeLang();
			TxtF.Init_Language();
			PubF.LoadPublicTexture();
			RaceF.getRaceList();
			State s = Server.Current.State;
			s.NextID = firstID += 10000;
			User u = new User { ID = s.NewID(), PWD = "pw", Coin = 100, Credits = 100, MaxHorse = maxHorse, MaxRanchHorse = 30, MaxBornHorse = 10 };
			s.Users.Add(u);
			PubF.gUserID = u.ID;
			PubF.gPWD = u.PWD;
			PubF.gLoginCode = u.LoginCode;
			PubF.gCoin = u.Coin;
			PubF.gCredits = u.Credits;
			PubF.gHorse = 0;
			PubF.gMaxHorse = maxHorse;
			PubF.gBornHorse = 0;
			PubF.gMaxBornHorse = u.MaxBornHorse;
			PubF.gMaxRanchHorse = u.MaxRanchHorse;
			PubF.gNewUser = 0;
			PubF.gBornHorseListConnected = false;
			PubF.gBornHorseListLastNo = 0;
			NetProcessF.gServerIP = Server.Current.Address;
			NetProcessF.gServerCurPort = NetProcessF.gRanchCurPort = NetProcessF.gOtherCurPort = Server.Current.FirstPort;
			for (int i = 1; i <= ranchHorses; i++)
				Add(u, Place.Ranch, "Horse" + i, grade: i);
			return u;
		}

		internal static Horse Add(User u, Place place, string name, int grade = 1, int born = 0, string sex = "M")
		{
			long id = Server.Current.State.NewID();
			Horse h = new Horse { ID = id, HHCNo = (int)id, Owner = u.ID, Place = place, Name = name, Grade = grade, Born = born, Sex = sex, MinDistance = 1200, MaxDistance = 2000 };
			Server.Current.State.Horses.Add(h);
			return h;
		}

		// The ranch as the stable button opens it after login: the list loaded (C01), then scene Ranch with the list shown.
		internal static void OpenRanch(Player.Runner runner)
		{
			PubF.gRanchListLastNo = 0;
			PubF.gRanchListConnected = false;
			NetProcessF.gConnectType = "C01";
			NetProcessF.gNetProcessStart = true;
			Assert.True(Play.Until(runner, () => PubF.gRanchListConnected && !LoadingBoxF.gShowLoadingBox && runner.Scene == "Ranch"));
			runner.Frames(3);
			Click(runner, PubF.gLButton4);
		}

		internal static T Screen<T>() where T : Object => Object.FindObjectOfType<T>();

		internal static void Click(Player.Runner runner, object rect)
		{
			Rect r = (Rect)rect;
			runner.Click(r.x + r.width / 2, r.y + r.height / 2);
		}

		internal static void Yes(Player.Runner runner)
		{
			Assert.True(MsgBoxF.gShowMsgBox);
			Click(runner, MsgBoxF.ButYes);
		}

		// Picks ranch row i (display order) in the list.
		static void Select(Player.Runner runner, int i)
		{
			Click(runner, RanchF.ButRanch[i]);
			Assert.Equal(i, RanchF.gRanchSelect);
		}

		static string SelectedName => (string)RanchF.gRanchName[(int)RanchF.gRanchSortNo[RanchF.gRanchSelect]];

		[Fact]
		public void ListComesInPagesAndShowsEveryHorse()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(25);
			OpenRanch(runner);
			Assert.Equal(26, RanchF.gRanchID.length);
			Assert.Equal(25, PubF.gRanchHorse);
			Assert.Equal(5, RanchF.gRanchScreen);
			Assert.True(Play.Drew("Horse1"));
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void HorseMovedToTheStableUnderItsNewName()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(2);
			OpenRanch(runner);
			Select(runner, 2);
			string name = SelectedName;
			Click(runner, Screen<RanchF>().ButHorseToRace);
			Yes(runner);
			runner.Frames(2);
			Assert.Equal(4, RanchF.gRanchScreen);
			Assert.Equal(name, RanchF.gInputHorseName);
			runner.Type("Thunder Road");
			Click(runner, Screen<RanchF>().ButConfirmInputName);
			Assert.True(Play.Until(runner, () => PubF.gHorse == 1));
			Assert.Equal(2, RanchF.gRanchID.length);
			Assert.Equal("Thunder Road", PubF.gHORName[PubF.gHORID.length - 1]);
			Horse h = Server.Current.State.Horses.Single(x => x.Name == "Thunder Road");
			Assert.Equal(Place.Stable, h.Place);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void FullStableBelowTheCapOffersMoreSpace()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(1, maxHorse: 5);
			PubF.gHorse = 5;
			OpenRanch(runner);
			Select(runner, 1);
			Click(runner, Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Horse_FullAddSpace", "5"), MsgBoxF.gMessage);
			Yes(runner);
			runner.Frames(2);
			Assert.True(AddSpaceF.gShowAddSpace);
			Click(runner, AddSpaceF.ButHorseAddSpacePlan[2]);
			Assert.True(Play.Until(runner, () => PubF.gMaxHorse == 7 && !AddSpaceF.gShowAddSpace));
			Assert.Equal(100 - PubF.gHorseAddSpace_Plan2, PubF.gCoin);
			Assert.Equal(7, u.MaxHorse);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void FullStableAtTheCapOnlySaysSo()
		{
			Player.Runner runner = Play.Start();
			SignIn(1, maxHorse: 20);
			PubF.gHorse = 20;
			OpenRanch(runner);
			Select(runner, 1);
			Click(runner, Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Horse_Full", "20"), MsgBoxF.gMessage);
			Assert.False(Screen<RanchF>().lComfirmAddSpace);
		}

		[Fact]
		public void RanchPlaceBoughtInTheSpaceOffer()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(1);
			OpenRanch(runner);
			AddSpaceF.Start_HorseAddSpace();
			runner.Frames(2);
			Click(runner, AddSpaceF.ButRanchAddSpace);
			Assert.True(Play.Until(runner, () => PubF.gMaxRanchHorse == 31));
			Assert.Equal(100 - PubF.gRanchAddSpaceCoin, PubF.gCoin);
		}

		[Fact]
		public void ReleasedHorseLeavesTheRanch()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(3);
			OpenRanch(runner);
			Select(runner, 3);
			string name = SelectedName;
			Click(runner, Screen<RanchF>().ButHorseToDelete);
			Yes(runner);
			Assert.True(Play.Until(runner, () => PubF.gRanchHorse == 2));
			Assert.Equal(3, RanchF.gRanchID.length);
			Assert.DoesNotContain(name, RanchF.gRanchName.Cast<object>());
			Assert.Equal(Place.Retired, Server.Current.State.Horses.Single(h => h.Name == name).Place);
		}

		[Fact]
		public void HorseGivenToAFriendForTheFee()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(2);
			User friend = new User { ID = 123456789 };
			Server.Current.State.Users.Add(friend);
			OpenRanch(runner);
			Select(runner, 1);
			string name = SelectedName;
			Click(runner, Screen<RanchF>().ButHorseToFriend);
			Assert.Equal(2, RanchF.gRanchScreen);
			runner.Type("123456789");
			Click(runner, Screen<RanchF>().ButTransferYes);
			Assert.True(Play.Until(runner, () => PubF.gRanchHorse == 1));
			Assert.Equal(100 - PubF.gTransferHorseCredits, PubF.gCredits);
			Horse h = Server.Current.State.Horses.Single(x => x.Name == name);
			Assert.Equal(friend.ID, h.Owner);
			Assert.True(h.New);
		}

		[Fact]
		public void TransferToNoSuchUserIsRefused()
		{
			Player.Runner runner = Play.Start();
			SignIn(1);
			OpenRanch(runner);
			Select(runner, 1);
			Click(runner, Screen<RanchF>().ButHorseToFriend);
			runner.Type("987654321");
			Click(runner, Screen<RanchF>().ButTransferYes);
			Assert.True(Play.Until(runner, () => MsgBoxF.gShowMsgBox));
			Assert.Equal(TxtF.getMsg("User_UserIDNotFound"), MsgBoxF.gMessage);
			Assert.Equal(1, PubF.gRanchHorse);
		}

		[Fact]
		public void TwoHorsesCombinedIntoTheSelectedOne()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(3);
			OpenRanch(runner);
			Select(runner, 1);
			string name = SelectedName;
			Click(runner, Screen<RanchF>().ButRanchHorseListClose);
			Click(runner, Screen<RanchF>().ButHorseExchange);
			Yes(runner);
			runner.Frames(2);
			Assert.True(RanchF.gRanchCombineMode);
			Click(runner, Screen<RanchF>().ButCombine[1]);
			Click(runner, Screen<RanchF>().ButCombine[2]);
			Assert.Equal(PubF.gCombineHorseCoin, Screen<RanchF>().lCombineTempCoin);
			Click(runner, Screen<RanchF>().ButCombineYes);
			Assert.True(Play.Until(runner, () => !RanchF.gRanchCombineMode));
			Assert.Equal(1, PubF.gRanchHorse);
			Assert.Equal(2, RanchF.gRanchID.length);
			Assert.Equal(name, SelectedName);
			Horse h = Server.Current.State.Horses.Single(x => x.Name == name);
			Assert.Equal(40, h.GradePer);
			Assert.Equal(40, (int)RanchF.gRanchGradePer[1]);
			Assert.Equal(100 - PubF.gCombineHorseCoin, PubF.gCoin);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void StallionSentToTheBreedingFarm()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(0);
			Add(u, Place.Ranch, "Stud", born: 2);
			OpenRanch(runner);
			Select(runner, 1);
			Click(runner, Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Breed_ConfirmHorseToBorn", "Stud"), MsgBoxF.gMessage);
			Yes(runner);
			Assert.True(Play.Until(runner, () => PubF.gBornHorse == 1));
			Assert.Equal(0, PubF.gRanchHorse);
			Assert.Equal(Place.Breeding, Server.Current.State.Horses.Single(h => h.Name == "Stud").Place);
		}

		[Fact]
		public void FullFarmOffersAPlaceForTheStallion()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(0);
			Add(u, Place.Ranch, "Stud", born: 2);
			u.MaxBornHorse = PubF.gMaxBornHorse = 0;
			OpenRanch(runner);
			Select(runner, 1);
			Click(runner, Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Breed_FullAddSpace", "0"), MsgBoxF.gMessage);
			Click(runner, MsgBoxF.ButCoin);
			Assert.True(Play.Until(runner, () => PubF.gMaxBornHorse == 1));
			Assert.Equal(1, u.MaxBornHorse);
			Assert.Equal(100 - PubF.gRanchAddBornSpaceCoin, PubF.gCoin);
		}

		[Fact]
		public void PedigreeShowsTheAncestors()
		{
			Player.Runner runner = Play.Start();
			User u = SignIn(0);
			Horse sire = Add(u, Place.Retired, "Old Sire");
			sire.Line = 2;
			sire.Father = "Older Sire";
			Horse h = Add(u, Place.Ranch, "Foal", born: 1);
			h.FatherID = sire.ID;
			h.Mother = "Known Dam";
			OpenRanch(runner);
			Click(runner, RanchF.ButBreed[1]);
			Assert.True(Play.Until(runner, () => BreedInfoF.gShowBreedInfo));
			runner.Frames(2);
			Assert.True(Play.Drew("Old Sire"));
			Assert.True(Play.Drew("Older Sire"));
			Assert.True(Play.Drew("Known Dam"));
			Click(runner, BreedInfoF.ButBreedSeed);
			runner.Frames(2);
			Assert.True(Play.Drew("Royal Wind"));
			Assert.Empty(runner.Errors);
		}
	}
}
