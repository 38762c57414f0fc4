/*
 * Tests the settings screen by clicking where the last frame drew each control. Each test then
 * checks what SaveDataF stored, what Host opened or requested, or the sound globals. Settings()
 * gives every test a fresh game with a new owner logged in and the settings screen open.
 */
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SettingTests
	{
		// An owner logged in, then the settings from the news menu.
		static Player.Runner Settings()
		{
			Player.Runner runner = Play.Start();
			Play.LogIn(runner, Play.Owner("Anna"));
			Play.News(runner, m => m.ButNews_Setting, "Setting");
			return runner;
		}

		// Where the last frame drew the named picture or text (the n-th time).
		static Rect At(string text, int n = 0) => Host.Drawn.Where(d => d.Text == text).ElementAt(n).Rect;

		[Fact]
		public void MusicAndSoundOffAreKeptAfterARestart()
		{
			Player.Runner runner = Settings();
			// Both are turned on and saved first, so the two toggles below are known to switch
			// them off.
			SoundF.gBGMusic = SoundF.gSoundOpen = 1;
			SaveDataF.SaveSetting();
			// Both switches draw the same picture, so At's index tells the first drawing from the
			// second.
			Play.Click(runner, At("ST_btn_off_on", 0));
			Play.Click(runner, At("ST_btn_off_on", 1));
			Assert.Equal((0, 0), (SoundF.gBGMusic, SoundF.gSoundOpen));
			Play.Click(runner, PubF.gLButton1);

			// The prefs are reset and the globals forced back to 1, so only reloading LoginScr can
			// bring back the saved 0s.
			Host.ResetPrefs();
			SoundF.gBGMusic = SoundF.gSoundOpen = 1;
			runner.Load("LoginScr");
			runner.Frames(3);
			Assert.Equal((0, 0), (SoundF.gBGMusic, SoundF.gSoundOpen));
		}

		[Fact]
		public void NewGraphicsLevelIsKeptAndRestartsTheGame()
		{
			Player.Runner runner = Settings();
			int level = PubF.gDisplayLevel;
			Play.Click(runner, At("ST_btn_hd_sd"));
			Play.Click(runner, PubF.gLButton1);
			Assert.Equal(TxtF.getMsg("Setting_ChangeDisplayRestart"), MsgBoxF.gMessage);
			runner.Click(640, 360);
			Assert.True(Play.Until(runner, () => runner.Scene == "LoginScr"));
			// The level flips between 0 and 1, so slot 2 of the saved data must hold 1 - level: 0
			// if the game started at 1.
			Assert.Equal(1 - level, PubF.ArrayNum(SaveDataF.CheckNewSave(), 2));
		}

		[Fact]
		public void ServiceAgreementOpensItsPage()
		{
			Player.Runner runner = Settings();
			Play.Click(runner, At(TxtF.Setting_ServiceAgree));
			Assert.Equal(LangF.gServerAgreementLink, Host.OpenedUrls.Last());
		}

		[Fact]
		public void ResetAccountForgetsTheOwnerOnThisPhone()
		{
			Player.Runner runner = Settings();
			Play.Click(runner, At(TxtF.Setting_ResetAccount));
			Play.Click(runner, MsgBoxF.ButYes);
			Assert.Equal(TxtF.getMsg("Setting_ConfirmReset"), MsgBoxF.gMessage);
			Play.Click(runner, MsgBoxF.ButYes);
			Assert.True(Play.Until(runner, () => runner.Scene == "LoginScr"));
			Assert.Equal(0, PubF.ArrayNum(SaveDataF.CheckNewSave(), 6));
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void ExitQuitsTheGame()
		{
			Player.Runner runner = Settings();
			// QuitRequested is shared Host state; it is cleared before and after so that no other
			// test sees a quit.
			Host.QuitRequested = false;
			Play.Click(runner, PubF.gLButton2);
			Assert.True(Host.QuitRequested);
			Host.QuitRequested = false;
		}
	}
}
