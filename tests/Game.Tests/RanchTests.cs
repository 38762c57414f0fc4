/*
 * Drives the ranch screen through the Play helpers and checks the client's RanchF and PubF globals
 * against the server state in Play.State. Rancher and Add put an owner and horses into Play.State,
 * and this must happen before OpenRanch logs in, because the login and the list request read that
 * state. For the same reason, tests that edit a horse returned by Add do so before OpenRanch. Each
 * test then selects a row and clicks a job button. It confirms with Yes or the message box's coin
 * button, waits with Play.Until for the answering global, and compares it with the server's Horse
 * or User.
 */
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RanchTests
	{
		// An owner of 100 coins and 100 credits with that many horses on the ranch (and in the stable), to be set up and logged in.
		internal static User Rancher(int ranchHorses, int stableHorses = 0, int maxHorse = 5)
		{
			// Play.Owner makes the owner with stableHorses horses already in the stable. The tuple
			// then sets the starting money and capacities, with ranch room 30 and breeding room
			// 10, which some tests change afterwards.
			User u = Play.Owner("Rancher", stableHorses);
			(u.Coin, u.Credits, u.MaxHorse, u.MaxRanchHorse, u.MaxBornHorse) = (100, 100, maxHorse, 30, 10);
			// Horses are named and graded by their number: Rancher(3) adds Horse1, Horse2 and
			// Horse3 with grades 1, 2 and 3. Rancher(0) adds none, for tests that add their own
			// horse.
			for (int i = 1; i <= ranchHorses; i++)
				Add(u, Place.Ranch, "Horse" + i, grade: i);
			return u;
		}

		/// <summary>
		/// Returns the Horse that AddHorse gives back, so a test can keep editing it (FatherID,
		/// Line) before login. Every horse gets the same 1200 to 2000 distance range, and by
		/// default it is a male of grade 1.
		/// </summary>
		internal static Horse Add(User u, Place place, string name, int grade = 1, int born = 0, string sex = "M") =>
			Play.State.AddHorse(new Horse { Name = name, Grade = grade, Born = born, Sex = sex, MinDistance = 1200, MaxDistance = 2000 }, u.ID, place);

		// The owner logged in, then the ranch from the stable's button: the list loaded (C01), then scene Ranch with the list shown.
		internal static void OpenRanch(Player.Runner runner, User u)
		{
			Play.LogIn(runner, u);
			Play.Click(runner, Play.Screen<MainScrF>().ButStable);
			// The wait needs all three: the list reply, the loading box gone and the scene
			// switched to Ranch. Assert.True makes a timeout fail here rather than at a later
			// click.
			Assert.True(Play.Until(runner, () => PubF.gRanchListConnected && !LoadingBoxF.gShowLoadingBox && runner.Scene == "Ranch"));
			runner.Frames(3);
			// gLButton4 shows the list itself; afterwards RanchF.gRanchScreen reads 5.
			Play.Click(runner, PubF.gLButton4);
		}

		internal static void Yes(Player.Runner runner)
		{
			// Checks that the box is open first, so a missing confirmation fails here rather than
			// as a click with nothing to answer.
			Assert.True(MsgBoxF.gShowMsgBox);
			Play.Click(runner, MsgBoxF.ButYes);
		}

		// Picks ranch row i (display order) in the list.
		static void Select(Player.Runner runner, int i)
		{
			Play.Click(runner, RanchF.ButRanch[i]);
			// Rows count from 1 in display order, and the assert confirms that the click landed on
			// row i and not on a neighbour.
			Assert.Equal(i, RanchF.gRanchSelect);
		}

		/// <summary>
		/// gRanchSelect is a display row; gRanchSortNo maps it to the index in gRanchName, so the
		/// name read is the one shown in that row.
		/// </summary>
		static string SelectedName => (string)RanchF.gRanchName[(int)RanchF.gRanchSortNo[RanchF.gRanchSelect]];

		[Fact]
		public void ListComesInPagesAndShowsEveryHorse()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(25);
			OpenRanch(runner, u);
			// The list arrays hold one slot more than the horse count: 25 horses give a gRanchID
			// length of 26. Later tests check the same pattern as 3 for 2 horses and 2 for 1.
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
			User u = Rancher(2);
			OpenRanch(runner, u);
			// Row 2 of two ranch horses. The stable starts empty, so the move cannot meet the
			// full-stable message.
			Select(runner, 2);
			string name = SelectedName;
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToRace);
			Yes(runner);
			runner.Frames(2);
			// Screen 4 is the naming step, and it starts filled with the horse's current name.
			Assert.Equal(4, RanchF.gRanchScreen);
			Assert.Equal(name, RanchF.gInputHorseName);
			runner.Type("Thunder Road");
			Play.Click(runner, Play.Screen<RanchF>().ButConfirmInputName);
			// gHorse counts stable horses and goes from 0 to 1 once the server accepts the move.
			// The ranch arrays shrink to length 2 for the one horse left, and the renamed horse is
			// the last stable slot.
			Assert.True(Play.Until(runner, () => PubF.gHorse == 1));
			Assert.Equal(2, RanchF.gRanchID.length);
			Assert.Equal("Thunder Road", PubF.gHORName[PubF.gHORID.length - 1]);
			Horse h = Play.State.Horses.Single(x => x.Name == "Thunder Road");
			Assert.Equal(Place.Stable, h.Place);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void FullStableBelowTheCapOffersMoreSpace()
		{
			Player.Runner runner = Play.Start();
			// All 5 of 5 stable places are taken, so the move becomes an offer to buy space, whose
			// message carries the limit 5.
			User u = Rancher(1, stableHorses: 5, maxHorse: 5);
			OpenRanch(runner, u);
			Select(runner, 1);
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Horse_FullAddSpace", "5"), MsgBoxF.gMessage);
			Yes(runner);
			runner.Frames(2);
			Assert.True(AddSpaceF.gShowAddSpace);
			// Plan 2 raises the limit from 5 to 7 and costs PubF.gHorseAddSpace_Plan2 out of
			// Rancher's 100 coins, on both the client and the server.
			Play.Click(runner, AddSpaceF.ButHorseAddSpacePlan[2]);
			Assert.True(Play.Until(runner, () => PubF.gMaxHorse == 7 && !AddSpaceF.gShowAddSpace));
			Assert.Equal(100 - PubF.gHorseAddSpace_Plan2, PubF.gCoin);
			Assert.Equal(7, u.MaxHorse);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void FullStableAtTheCapOnlySaysSo()
		{
			Player.Runner runner = Play.Start();
			// With 20 of 20 taken, the message is Horse_Full instead, and lComfirmAddSpace stays
			// false, so no space offer follows.
			User u = Rancher(1, stableHorses: 20, maxHorse: 20);
			OpenRanch(runner, u);
			Select(runner, 1);
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Horse_Full", "20"), MsgBoxF.gMessage);
			Assert.False(Play.Screen<RanchF>().lComfirmAddSpace);
		}

		[Fact]
		public void RanchPlaceBoughtInTheSpaceOffer()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(1);
			OpenRanch(runner, u);
			// Opens the space offer directly, without a full stable. ButRanchAddSpace raises ranch
			// room from Rancher's 30 to 31 for PubF.gRanchAddSpaceCoin.
			AddSpaceF.Start_HorseAddSpace();
			runner.Frames(2);
			Play.Click(runner, AddSpaceF.ButRanchAddSpace);
			Assert.True(Play.Until(runner, () => PubF.gMaxRanchHorse == 31));
			Assert.Equal(100 - PubF.gRanchAddSpaceCoin, PubF.gCoin);
		}

		[Fact]
		public void ReleasedHorseLeavesTheRanch()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(3);
			OpenRanch(runner, u);
			Select(runner, 3);
			string name = SelectedName;
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToDelete);
			Yes(runner);
			// Releasing one of three horses leaves 2 ranch horses and a list length of 3. The
			// server keeps the horse with Place.Retired rather than removing it.
			Assert.True(Play.Until(runner, () => PubF.gRanchHorse == 2));
			Assert.Equal(3, RanchF.gRanchID.length);
			Assert.DoesNotContain(name, RanchF.gRanchName.Cast<object>());
			Assert.Equal(Place.Retired, Play.State.Horses.Single(h => h.Name == name).Place);
		}

		[Fact]
		public void HorseGivenToAFriendForTheFee()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(2);
			// The friend exists before OpenRanch, so the server knows the ID when it is typed on
			// transfer screen 2.
			User friend = Play.Owner("Friend", 0);
			OpenRanch(runner, u);
			Select(runner, 1);
			string name = SelectedName;
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToFriend);
			Assert.Equal(2, RanchF.gRanchScreen);
			runner.Type(PubF.CStr(friend.ID));
			Play.Click(runner, Play.Screen<RanchF>().ButTransferYes);
			Assert.True(Play.Until(runner, () => PubF.gRanchHorse == 1));
			// The fee is paid in credits, not coins. The horse changes owner on the server and
			// gets New set.
			Assert.Equal(100 - PubF.gTransferHorseCredits, PubF.gCredits);
			Horse h = Play.State.Horses.Single(x => x.Name == name);
			Assert.Equal(friend.ID, h.Owner);
			Assert.True(h.New);
			// On the friend's ranch (his own game: no list left open) it comes in the new horses' list, once.
			RanchF.gRanchScreen = 0;
			OpenRanch(runner, friend);
			// gNewHorse reaching 0 shows that the new horse was taken in, and Assert.Single proves
			// that the list holds it exactly once.
			Assert.True(Play.Until(runner, () => PubF.gNewHorse == 0));
			Assert.Single(RanchF.gRanchName.Cast<object>(), n => (string)n == name);
			Assert.Equal(1, PubF.gRanchHorse);
		}

		[Fact]
		public void TransferToNoSuchUserIsRefused()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(1);
			OpenRanch(runner, u);
			Select(runner, 1);
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToFriend);
			// No owner in Play.State has this number, so the refusal shows User_UserIDNotFound and
			// the horse stays on the ranch.
			runner.Type("987654321");
			Play.Click(runner, Play.Screen<RanchF>().ButTransferYes);
			Assert.True(Play.Until(runner, () => MsgBoxF.gShowMsgBox));
			Assert.Equal(TxtF.getMsg("User_UserIDNotFound"), MsgBoxF.gMessage);
			Assert.Equal(1, PubF.gRanchHorse);
		}

		[Fact]
		public void TwoHorsesCombinedIntoTheSelectedOne()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(3);
			OpenRanch(runner, u);
			Select(runner, 1);
			string name = SelectedName;
			Play.Click(runner, Play.Screen<RanchF>().ButRanchHorseListClose);
			Play.Click(runner, Play.Screen<RanchF>().ButHorseExchange);
			Yes(runner);
			runner.Frames(2);
			Assert.True(RanchF.gRanchCombineMode);
			// In combine mode rows 1 and 2 are marked, and the shown price lCombineTempCoin must
			// already equal PubF.gCombineHorseCoin before confirming.
			Play.Click(runner, Play.Screen<RanchF>().ButCombine[1]);
			Play.Click(runner, Play.Screen<RanchF>().ButCombine[2]);
			Assert.Equal(PubF.gCombineHorseCoin, Play.Screen<RanchF>().lCombineTempCoin);
			Play.Click(runner, Play.Screen<RanchF>().ButCombineYes);
			Assert.True(Play.Until(runner, () => !RanchF.gRanchCombineMode));
			// Three horses become one and the list length drops to 2. The kept horse is still the
			// selected row, with GradePer 40 both on the server and in list slot 1.
			Assert.Equal(1, PubF.gRanchHorse);
			Assert.Equal(2, RanchF.gRanchID.length);
			Assert.Equal(name, SelectedName);
			Horse h = Play.State.Horses.Single(x => x.Name == name);
			Assert.Equal(40, h.GradePer);
			Assert.Equal(40, (int)RanchF.gRanchGradePer[1]);
			Assert.Equal(100 - PubF.gCombineHorseCoin, PubF.gCoin);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void StallionSentToTheBreedingFarm()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0);
			// With born set to 2, the same move button asks about the breeding farm instead,
			// naming the horse in its message.
			Add(u, Place.Ranch, "Stud", born: 2);
			OpenRanch(runner, u);
			Select(runner, 1);
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Breed_ConfirmHorseToBorn", "Stud"), MsgBoxF.gMessage);
			Yes(runner);
			// gBornHorse counts breeding-farm horses; it goes from 0 to 1 while the ranch empties.
			Assert.True(Play.Until(runner, () => PubF.gBornHorse == 1));
			Assert.Equal(0, PubF.gRanchHorse);
			Assert.Equal(Place.Breeding, Play.State.Horses.Single(h => h.Name == "Stud").Place);
		}

		[Fact]
		public void FullFarmOffersAPlaceForTheStallion()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0);
			Add(u, Place.Ranch, "Stud", born: 2);
			// Breeding room is cut from Rancher's 10 to 0, so the farm is full and the message
			// offers to buy a place.
			u.MaxBornHorse = 0;
			OpenRanch(runner, u);
			Select(runner, 1);
			Play.Click(runner, Play.Screen<RanchF>().ButHorseToRace);
			Assert.Equal(TxtF.getMsg("Breed_FullAddSpace", "0"), MsgBoxF.gMessage);
			// The message box's coin button buys the place at once, with no Yes step: room goes
			// from 0 to 1 for PubF.gRanchAddBornSpaceCoin.
			Play.Click(runner, MsgBoxF.ButCoin);
			Assert.True(Play.Until(runner, () => PubF.gMaxBornHorse == 1));
			Assert.Equal(1, u.MaxBornHorse);
			Assert.Equal(100 - PubF.gRanchAddBornSpaceCoin, PubF.gCoin);
		}

		[Fact]
		public void PedigreeShowsTheAncestors()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0);
			// The sire is retired, not on the ranch, so the pedigree reaches it only through the
			// foal's FatherID. Its Father text gives a second generation.
			Horse sire = Add(u, Place.Retired, "Old Sire");
			sire.Line = 2;
			sire.Father = "Older Sire";
			Horse h = Add(u, Place.Ranch, "Foal", born: 1);
			h.FatherID = sire.ID;
			h.Mother = "Known Dam";
			OpenRanch(runner, u);
			// ButBreed is indexed by list row, and row 1 is the foal, the only ranch horse.
			Play.Click(runner, RanchF.ButBreed[1]);
			Assert.True(Play.Until(runner, () => BreedInfoF.gShowBreedInfo));
			runner.Frames(2);
			Assert.True(Play.Drew("Old Sire"));
			Assert.True(Play.Drew("Older Sire"));
			Assert.True(Play.Drew("Known Dam"));
			// After the seed button and two frames, the view must draw Royal Wind, a name that
			// none of this test's horses has.
			Play.Click(runner, BreedInfoF.ButBreedSeed);
			runner.Frames(2);
			Assert.True(Play.Drew("Royal Wind"));
			Assert.Empty(runner.Errors);
		}
	}
}
