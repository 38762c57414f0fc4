using System;
using System.Linq;
using System.Text.RegularExpressions;
using Player;
using Xunit;

namespace Game.Tests
{
	// The records scene and the all-ranking box, against the server stand-in's sample records.
	public class RecordTests
	{
		static GameServer.State State => Play.State;

		// The sample owner logs in and opens the records from the stable's cup.
		static void Records(Runner runner)
		{
			Play.LogIn(runner, Play.Sample);
			runner.Click(1190, 330);
			Assert.True(Play.Until(runner, () => runner.Scene == "Record" && RecordF.gRaceEvents_RefreshTime != ""));
			runner.Frames(2);
		}

		// A click that asks the server, and the frames until its answer is drawn.
		static void Click(Runner runner, float x, float y)
		{
			runner.Click(x, y);
			Play.Answered(runner);
		}

		// Row n (from 0) of a category's list of lists.
		static void OpenList(Runner runner, int n) => Click(runner, 1000, 170 + 93 * n);

		[Fact]
		public void EachCategoryShowsItsServedLists()
		{
			Runner runner = Play.Start();
			Records(runner);
			Click(runner, 1190, 130);
			Assert.True(Play.Drew(TxtF.Record_LastWinner + "Lily Chan"));
			Assert.Contains(UnityEngine.Host.Drawn, d => Regex.IsMatch(d.Text ?? "", @"^\d+:\d\d:\d\d$"));
			OpenList(runner, 1);
			Assert.True(Play.Drew(Play.Sample.Name) && Play.Drew("Marco Rossi"));
			Click(runner, 1190, 230);
			Assert.True(Play.Drew(TxtF.Record_User_G2ChampHistory) && Play.Drew("Yuki Sato"));
			Click(runner, 1190, 30);
			Click(runner, 1190, 30);
			OpenList(runner, 4);
			Assert.True(Play.Drew("Sofia Lind"));
			Click(runner, 1190, 30);
			Click(runner, 1190, 230);
			OpenList(runner, 2);
			Assert.True(Play.Drew("Silver Comet") && Play.Drew("Morning Dew"));
			Click(runner, 1190, 30);
			Click(runner, 1190, 330);
			OpenList(runner, 3);
			Assert.True(Play.Drew("Northern Lights"));
			Click(runner, 1190, 30);
			Click(runner, 1190, 430);
			foreach (int n in new[] { 0, 1, 2 })
			{
				OpenList(runner, n);
				Assert.True(Play.Drew("Kenji Mori"));
				Click(runner, 1190, 30);
			}
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void TapAfterADragOpensTheRowTapped()
		{
			Runner runner = Play.Start();
			Records(runner);
			runner.Drag(1000, 600, 1000, 570);
			// Near the row's lower edge: a glide left over from the drag would move the row from under the tap.
			UnityEngine.Rect b = Play.Screen<RecordF>().ButUserG2Champ;
			Click(runner, b.x + b.width / 2, b.yMax - 4);
			Assert.Equal("UserG2Champ", RecordF.gRecordSubType);
		}

		[Fact]
		public void TopTrainerCountsLoadInTheFirstRacesOfABlock()
		{
			Runner runner = Play.Start();
			Records(runner);
			Click(runner, 1190, 130);
			OpenList(runner, 3);
			// The game's clock a minute into the next 4-hour block, before its first race.
			DateTime now = DateTime.Now;
			NetProcessF.gServerDiffSec = (long)(now.Date.AddHours(now.Hour / 4 * 4 + 4).AddMinutes(1) - now).TotalSeconds;
			RaceF.gLastGetRaceNoDate = now.AddSeconds(-2);
			runner.Frame();
			Assert.Equal(1, RaceF.gRAIRacNo);
			Click(runner, 1190, 330);
			Assert.Equal("UserNoofTopTrainer", RecordF.gRecordSubType);
			Assert.True(Play.Drew("Kenji Mori") && Play.Drew("Aisha Khan"));
		}

		[Fact]
		public void RankingsAskedForAfterAResultOpenTheBoxAndClose()
		{
			Runner runner = Play.Start();
			Records(runner);
			AllRankingF.gReadyShowAllRanking = true;
			AllRankingF.Prepare_AllRanking();
			Assert.True(Play.Until(runner, () => AllRankingF.gShowAllRanking));
			runner.Frames(2);
			Assert.True(Play.Drew(TxtF.AllRanking_Title) && Play.Drew(TxtF.Record_User_G1Champ));
			Assert.True(AllRankingF.gAllRanking_Rank[2] > 0);
			Assert.Equal(0, AllRankingF.gAllRanking_Rank[6]);
			Assert.False(AllRankingF.gReadyShowAllRanking);
			runner.Click(970, 55);
			runner.Frames(2);
			Assert.False(AllRankingF.gShowAllRanking);
		}

		// The sample owner's GI wins rank him among the sample trainers; a paid winning bet of his and the group he founds are
		// listed, and the box ranks him in them and in the 4-hour season as its list does.
		[Fact]
		public void OwnersWinsBetAndGroupAreRankedBesideTheSamples()
		{
			Runner runner = Play.Start();
			State.NewGroup("Lucky Seven", Play.Sample, 0, 0);
			Records(runner);
			(long count, int racNo) = RaceTests.RaceBefore(1);
			int n = RaceF.gRaceNoofRacingHorse[1, racNo];
			// A credit on each runner to win, paid 5.
			State.Bets.Add(new GameServer.Bet { User = Play.Sample.ID, Count = count, RacNo = racNo, Win = Enumerable.Range(0, n + 1).Select(i => i > 0 ? 1 : 0).ToArray(),
				Place = new int[n + 1], Q = new int[n * (n - 1) / 2], PQ = new int[n * (n - 1) / 2], Paid = true, Won = 5 });
			int Row(UnityScript.Lang.Array names, string name) => Enumerable.Range(0, names.length).First(i => (string)names[i] == name);
			Click(runner, 1190, 130);
			OpenList(runner, 4);
			int me = Row(RecordF.gRecordUserNoofG1_UserName, Play.Sample.Name);
			Assert.Equal(3, PubF.ObjVal(RecordF.gRecordUserNoofG1_G1[me]));
			Assert.True(me < Row(RecordF.gRecordUserNoofG1_UserName, "Tom Baker"));
			Click(runner, 1190, 30);
			OpenList(runner, 2);
			float season = PubF.ObjVal(RecordF.gRecordUserChamp_Count[1]);
			Click(runner, 1190, 30);
			Click(runner, 1190, 430);
			OpenList(runner, 0);
			me = Row(RecordF.gRecordUserBet_UserName, Play.Sample.Name);
			Assert.Equal(n, PubF.ObjVal(RecordF.gRecordUserBet_BetCredits[me]));
			Assert.Equal(5, PubF.ObjVal(RecordF.gRecordUserBet_WinCredits[me]));
			AllRankingF.gReadyShowAllRanking = true;
			AllRankingF.Prepare_AllRanking();
			Assert.True(Play.Until(runner, () => AllRankingF.gShowAllRanking));
			Assert.Equal(season, AllRankingF.gAllRanking_Rank[1]);
			Assert.True(AllRankingF.gAllRanking_Rank[6] > 0 && AllRankingF.gAllRanking_Rank[7] > 0 && AllRankingF.gAllRanking_Rank[8] > 0);
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void HorseChampionOfTheLastTypeShowsThePlainTitle()
		{
			Runner runner = Play.Start();
			State.RaceEvents.Find(e => e.No == 4).Type = TxtF.HorseChamp_Desc.Length;
			Records(runner);
			Click(runner, 1190, 230);
			Assert.True(Play.Drew(TxtF.Record_Horse_Champ));
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void GroupListOpenedAgainKeepsItsRows()
		{
			Runner runner = Play.Start();
			Records(runner);
			Click(runner, 1190, 330);
			OpenList(runner, 0);
			Assert.Equal("GroupG1Champ", RecordF.gRecordSubType);
			int rows = RecordF.gRecordGroupG1Champ_UserID.length;
			Click(runner, 1190, 30);
			OpenList(runner, 0);
			Assert.Equal(1 + State.RecordGroups.Count + State.Groups.Count, rows);
			Assert.Equal(rows, RecordF.gRecordGroupG1Champ_UserID.length);
		}

		// The past top syndicates' look-up button (D18P).
		[Fact]
		public void PastTopGroupsLookUpOpensLastSeason()
		{
			Runner runner = Play.Start();
			Records(runner);
			Click(runner, 1190, 330);
			OpenList(runner, 2);
			Click(runner, 1190, 230);
			Click(runner, 1000, 220);
			Assert.Equal("GroupTopGroupPrev", RecordF.gRecordSubType);
			Assert.True(Play.Drew(TxtF.Record_Group_TopofGroupPrev) && Play.Drew("Golden Stirrups"));
		}

		[Fact]
		public void LongListReadsOnFromTheReloadRow()
		{
			Runner runner = Play.Start();
			for (int i = 1; i <= 20; i++)
				Play.Owner("Owner " + i, 0);
			Records(runner);
			Click(runner, 1190, 130);
			OpenList(runner, 4);
			Assert.Equal(21, RecordF.gRecordUserNoofG1_Start);
			// Down to the end of the page, where the row to read on is drawn.
			runner.Drag(600, 650, 600, 200);
			runner.Drag(600, 650, 600, 200);
			UnityEngine.DrawnItem reload = UnityEngine.Host.Drawn.Find(d => d.Text == TxtF.Record_PressReload);
			Click(runner, reload.Rect.x + 100, reload.Rect.y + 20);
			Assert.Equal(0, RecordF.gRecordUserNoofG1_Start);
			Assert.Equal(1 + State.Trainers.Count + State.Users.Count, RecordF.gRecordUserNoofG1_UserID.length);
		}
	}
}
