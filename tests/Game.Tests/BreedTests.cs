/*
 * Tests of the breeding farm, played through clicks. Each test first gives a new rancher horses on
 * the breeding farm, then opens the Breed scene through the ranch and clicks as a player would.
 * The checks read both the game's BreedF, BreedInfoF and PubF globals and the server's Play.State.
 * Horses have to be added before OpenBreed, since the farm list is read when the scene opens.
 */
using System.Linq;
using GameServer;
using Xunit;
using static Game.Tests.RanchTests;

namespace Game.Tests
{
	public class BreedTests
	{
		/// <summary>
		/// BornFlag is the readiness to breed: 100 is what buying restores it to, and the tests use
		/// 40 for a tired mare and 0 for a horse kept only for recovery.
		/// </summary>
		static Horse Farm(User u, string name, int born, int bornFlag, string sex = "F")
		{
			Horse h = Add(u, Place.Breeding, name, born: born, sex: sex);
			h.BornFlag = bornFlag;
			return h;
		}

		// The breeding farm as the ranch's mating button opens it: the farm list loaded (C03), then scene Breed.
		static void OpenBreed(Player.Runner runner, User u)
		{
			OpenRanch(runner, u);
			// The ranch's horse list is closed first, then the third lower button is pressed to
			// leave for the farm.
			Play.Click(runner, Play.Screen<RanchF>().ButRanchHorseListClose);
			Play.Click(runner, PubF.gLButton3);
			// The wait ends only when the Breed scene is loaded and its loading box has gone; the
			// extra frames come before any click on the new screen.
			Assert.True(Play.Until(runner, () => runner.Scene == "Breed" && !LoadingBoxF.gShowLoadingBox));
			runner.Frames(3);
		}

		// The farm's list with row i (display order) selected.
		static void SelectInList(Player.Runner runner, int i)
		{
			Play.Click(runner, PubF.gLButton2);
			Assert.Equal(2, BreedF.gBreedScreen);
			// The row is clicked only when it is not already the chosen one. Either way, the
			// assert checks that row i ends up selected.
			if (BreedF.gBHO_Select != i)
				Play.Click(runner, BreedF.ButBreedLine[i]);
			Assert.Equal(i, BreedF.gBHO_Select);
		}

		/// <summary>
		/// The selection is a display row, so the name is looked up through gBHO_SortNo, which maps
		/// that row to the index in the name list.
		/// </summary>
		static string Selected => (string)BreedF.gBHO_Name[(int)BreedF.gBHO_SortNo[BreedF.gBHO_Select]];

		[Fact]
		public void FoalOfTheChosenSireAndDamShowsInTheRanch()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0, stableHorses: 1);
			Farm(u, "Sire", 2, 100, "M");
			Farm(u, "Dam", 1, 100);
			OpenBreed(runner, u);
			Assert.True(PubF.gBornHorseListConnected);
			// Both farm horses count, which gives two.
			Assert.Equal(2, PubF.gBornHorse);
			Play.Click(runner, PubF.gLButton3);
			Assert.Equal(1, BreedF.gBornMode);
			// The first two clicks on the first candidate take gBornMode from 1 to 2; the next two
			// open the breeding info.
			Play.Click(runner, Play.Screen<BreedF>().ButSelectBorn[1]);
			Play.Click(runner, Play.Screen<BreedF>().ButSelectBorn[1]);
			Assert.Equal(2, BreedF.gBornMode);
			Play.Click(runner, Play.Screen<BreedF>().ButSelectBorn[1]);
			Play.Click(runner, Play.Screen<BreedF>().ButSelectBorn[1]);
			Assert.True(Play.Until(runner, () => BreedInfoF.gShowBreedInfo));
			runner.Frames(2);
			Assert.True(Play.Drew("Sire"));
			Assert.True(Play.Drew("Dam"));
			Play.Click(runner, BreedInfoF.ButBornProcess);
			Assert.True(BreedInfoF.gBreedInfo_InputName);
			runner.Frames(2);
			runner.Type("Little Star");
			Play.Click(runner, BreedInfoF.ButBreedConfirmInputName);
			Assert.True(Play.Until(runner, () => !BreedInfoF.gShowBreedInfo));
			Assert.Equal(1, PubF.gNewHorse);
			// After a foal is born, each farm horse's readiness reads 0. Index 0 is skipped
			// because the list is read from 1.
			Assert.All(BreedF.gBHO_BornFlag.Cast<object>().Skip(1), f => Assert.Equal(0, PubF.ObjVal(f)));
			Play.Click(runner, Play.Screen<BreedF>().ButBack);
			Assert.True(Play.Until(runner, () => runner.Scene == "Ranch" && !LoadingBoxF.gShowLoadingBox));
			runner.Frames(3);
			Play.Click(runner, PubF.gLButton4);
			Assert.True(Play.Until(runner, () => PubF.gNewHorse == 0));
			Assert.Contains("Little Star", RanchF.gRanchName.Cast<object>());
			Horse foal = Play.State.Horses.Single(h => h.Name == "Little Star");
			Assert.Equal("Sire", foal.Father);
			Assert.Equal("Dam", foal.Mother);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void BreedingNeedsAStallionAndAMare()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0, stableHorses: 1);
			Farm(u, "Dam", 1, 100);
			OpenBreed(runner, u);
			Play.Click(runner, PubF.gLButton3);
			// With only a mare on the farm, the mating button leaves the mode at 0 and shows the
			// Breed_NoHorse message instead.
			Assert.Equal(0, BreedF.gBornMode);
			Assert.Equal(TxtF.getMsg("Breed_NoHorse"), MsgBoxF.gMessage);
		}

		[Fact]
		public void RetiredHorseLeavesTheFarm()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0, stableHorses: 1);
			Farm(u, "Sire", 2, 100, "M");
			Farm(u, "Dam", 1, 100);
			OpenBreed(runner, u);
			SelectInList(runner, 2);
			string name = Selected;
			Play.Click(runner, Play.Screen<BreedF>().ButHorseToDelete);
			Yes(runner);
			Assert.True(Play.Until(runner, () => PubF.gBornHorse == 1));
			Assert.Equal(2, BreedF.gBHO_ID.length);
			Assert.Equal(Place.Retired, Play.State.Horses.Single(h => h.Name == name).Place);
		}

		[Fact]
		public void ReadinessRecoveredWithARecoveryHorse()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0, stableHorses: 1);
			Farm(u, "Dam", 1, 40);
			// With G1 set to 3, this horse is the one offered for recovery. Choosing it raises
			// Dam's readiness from 40 to 70.
			Farm(u, "Winner", 0, 0).G1 = 3;
			OpenBreed(runner, u);
			SelectInList(runner, 1);
			Assert.Equal("Dam", Selected);
			Play.Click(runner, Play.Screen<BreedF>().ButHorseRecover);
			Yes(runner);
			runner.Frames(2);
			Assert.True(BreedF.gRecoverMode);
			Play.Click(runner, Play.Screen<BreedF>().ButRecover[1]);
			Assert.Equal(70, Play.Screen<BreedF>().lRecover_TempBornFlag);
			Play.Click(runner, Play.Screen<BreedF>().ButRecoverYes);
			Assert.True(Play.Until(runner, () => !BreedF.gRecoverMode));
			Assert.Equal(2, BreedF.gBHO_ID.length);
			Assert.Equal(70, PubF.ObjVal(BreedF.gBHO_BornFlag[1]));
			// The recovery horse costs gRecoverHorseCoin, taken from the 100 coins the rancher is
			// expected to start with.
			Assert.Equal(100 - PubF.gRecoverHorseCoin, PubF.gCoin);
		}

		[Fact]
		public void ReadinessBoughtWithCoins()
		{
			Player.Runner runner = Play.Start();
			User u = Rancher(0, stableHorses: 1);
			Horse dam = Farm(u, "Dam", 1, 40);
			OpenBreed(runner, u);
			SelectInList(runner, 1);
			Play.Click(runner, Play.Screen<BreedF>().ButHorseRecover);
			Yes(runner);
			runner.Frames(2);
			Play.Click(runner, Play.Screen<BreedF>().ButCoinToRecover);
			Yes(runner);
			Assert.True(Play.Until(runner, () => !BreedF.gRecoverMode));
			Assert.Equal(100, dam.BornFlag);
			Assert.Equal(100, PubF.ObjVal(BreedF.gBHO_BornFlag[1]));
			// Buying readiness takes Dam from 40 to 100 and leaves 40 of the 100 coins, so 60
			// coins are spent for 60 points.
			Assert.Equal(40, PubF.gCoin);
		}
	}
}
