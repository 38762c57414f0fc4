using GameServer;
using Player;
using Xunit;

namespace Game.Tests
{
	// Register, log in, recover and the owner's screen, clicked as a player does, against the server stand-in.
	public class LoginTests
	{
		static State Server => GameServer.Server.Current.State;
		static User Sample => Server.Users[0];

		// Closes the message box once its text has run.
		static void Box(Runner r)
		{
			r.Frames(40);
			r.Click(1180, 675);
		}

		static bool Shows(Runner r, string key) => Play.Until(r, () => MsgBoxF.gShowMsgBox && MsgBoxF.gMessage == TxtF.getMsg(key));

		// From the start screen through language, region and hostess to a confirmed owner name; before runs just before the "yes".
		static Runner Register(string name, System.Action before = null)
		{
			Runner r = Play.Start();
			r.Click(580, 480);
			r.Click(550, 280);
			Box(r);
			r.Click(870, 520);
			r.Click(960, 545);
			r.Click(700, 180);
			r.Type(name);
			r.Click(860, 260);
			r.Frames(5);
			before?.Invoke();
			r.Click(1030, 670);
			return r;
		}

		// The sample owner returning: the saved settings, then a tap on the start screen.
		internal static Runner LogIn(System.Action<User> before = null)
		{
			Runner r = Play.Start();
			User u = Sample;
			before?.Invoke(u);
			PubF.gLang = 2;
			PubF.gUserID = u.ID;
			PubF.gPWD = u.PWD;
			SaveDataF.SaveSetting();
			SaveDataF.DataSave();
			r.Load("LoginScr");
			r.Frames(5);
			r.Click(580, 480);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr" && (DailyGiftF.gShowDailyGift || PubF.gEventRacCount != 0)));
			// The day's login bonus shows first.
			if (DailyGiftF.gShowDailyGift)
				r.Click(DailyGiftF.ButDailyGiftBack.x + 23, DailyGiftF.ButDailyGiftBack.y + 23);
			Assert.True(Play.Until(r, () => PubF.gEventRacCount != 0 && !PubF.gSystemProcessing));
			return r;
		}

		[Fact]
		public void NewOwnerChoosesSilksBuysAHorseAndReachesTheStableWithIt()
		{
			Runner r = Register("Carol");
			Assert.True(Play.Until(r, () => r.Scene == "UserInfo"));
			Box(r);
			r.Click(920, 310);
			r.Click(1050, 540);
			Assert.True(Play.Until(r, () => r.Scene == "BuyHorse" && BuyHorseF.gBuyHorsePrice1 > 0));
			Box(r);
			r.Click(390, 170);
			Assert.True(Play.Until(r, () => r.Scene == "Ranch"));
			string horse = BuyHorseF.gBuyHorseName[1];
			Box(r);
			r.Click(1060, 145);
			Box(r);
			r.Click(1060, 245);
			r.Click(860, 260);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr"));
			Assert.Equal(horse, PubF.gHORName[MainScrF.gSelectHorseNo]);
			User u = Server.UserByID(PubF.gUserID);
			Assert.Equal("Carol", u.Name);
			Assert.Equal(20, u.CapColour0);
			Assert.Equal(Server.StartCoin - Server.BidPrice1, PubF.gCoin);
			Assert.Contains(Server.Horses, h => h.Owner == u.ID && h.Name == horse && h.Place == Place.Stable);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void ReturningOwnerLogsInToTheStableWithItsHorsesAndMoney()
		{
			Runner r = LogIn(u => u.Coin = 77);
			Assert.Equal(0, PubF.gNewUser);
			Assert.Equal(77, PubF.gCoin);
			Assert.Equal(2, PubF.gHorse);
			Assert.Equal("First Light", PubF.gHORName[1]);
			Assert.Equal("Night Runner", PubF.gHORName[2]);
			Assert.Empty(r.Errors);
		}

		[Fact]
		public void RecoveryRefusesAWrongPasswordAndTakesTheOwnersOwn()
		{
			Runner r = Play.Start();
			r.Click(1230, 48);
			r.Click(550, 280);
			r.Click(700, 200);
			r.Type(PubF.CStr(Sample.ID));
			r.Click(700, 260);
			r.Type("wrongpass1");
			r.Click(860, 340);
			Assert.True(Shows(r, "User_PasswordNotMatch"));
			Box(r);
			r.Click(700, 260);
			r.Type("sample123");
			r.Click(860, 340);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr"));
			Assert.Equal(Sample.ID, PubF.gUserID);
			Assert.Equal(Sample.PWD, PubF.gPWD);
			Assert.NotEqual("SAMPLEPWD1", PubF.gPWD);
			Assert.Equal("First Light", PubF.gHORName[1]);
		}

		[Fact]
		public void TakenNameIsRefusedAndTheNameIsAskedAgain()
		{
			Runner r = Register("sample owner");
			Assert.True(Shows(r, "Login_UserNameExists"));
			Assert.Equal(3, LoginScrF.gLoginScreen);
			Assert.Single(Server.Users, u => string.Equals(u.Name, "sample owner", System.StringComparison.OrdinalIgnoreCase));
		}

		[Fact]
		public void UnknownLanguageIsRefused()
		{
			Runner r = Register("Dora", () => PubF.gLang = 4);
			Assert.True(Shows(r, "Login_LangError"));
			Assert.Equal(0, LoginScrF.gLoginScreen);
		}

		[Fact]
		public void MaxLoginRefusalShowsTheNumberOfThisReply()
		{
			Runner r = Register("Erin", () => Server.MaxLogin = Server.Users.Count);
			Assert.True(Play.Until(r, () => MsgBoxF.gShowMsgBox && MsgBoxF.gMessage == TxtF.getMsg("Login_MaxLogin", PubF.CStr(Server.MaxLogin))));
		}

		[Fact]
		public void OwnerChangesThePasswordOnlyWithTheCurrentOne()
		{
			Runner r = LogIn();
			r.Click(1200, 540);
			r.Click(345, 320);
			Assert.True(Play.Until(r, () => r.Scene == "UserInfo"));
			r.Frames(5);
			r.Click(180, 250);
			r.Click(700, 200);
			r.Type("notmine12");
			r.Click(700, 260);
			r.Type("newpass123");
			r.Click(700, 320);
			r.Type("newpass123");
			r.Click(860, 400);
			Assert.True(Shows(r, "User_OldPasswordNotMatch"));
			Box(r);
			r.Click(180, 250);
			r.Click(700, 200);
			r.Type("sample123");
			r.Click(700, 260);
			r.Type("newpass123");
			r.Click(700, 320);
			r.Type("newpass123");
			r.Click(860, 400);
			Assert.True(Shows(r, "User_ChangePasswordSuccess"));
			Assert.Equal("newpass123", Sample.Password);
		}
	}
}
