/*
 * Drives the client through registration, login, password recovery and password change by clicking
 * and typing as a player would. Each test then checks the client's globals, what was drawn or
 * shown, and the server's records, which Play.State exposes. Every test begins with Play.Start.
 * Server or client data that a test needs changed is set either before the click that sends the
 * request or through the hook that Register offers.
 */
using GameServer;
using Player;
using Xunit;

namespace Game.Tests
{
	// Register, log in, recover and the owner's screen, clicked as a player does, against the server stand-in.
	public class LoginTests
	{
		/// <summary>
		/// Read and changed by tests to set up or inspect the server's users, horses and limits.
		/// </summary>
		static State Server => Play.State;

		// From the start screen through language, region and hostess to a confirmed owner name; before runs just before the "yes".
		static Runner Register(string name, System.Action before = null)
		{
			Runner r = Play.Start();
			r.Click(580, 480);
			r.Click(550, 280);
			Play.Box(r);
			r.Click(870, 520);
			r.Click(960, 545);
			r.Click(700, 180);
			r.Type(name);
			r.Click(860, 260);
			r.Frames(5);
			// The hook runs after the name is confirmed but before the final click sends the
			// registration, so whatever it changes is what that request meets.
			before?.Invoke();
			r.Click(1030, 670);
			return r;
		}

		// The owner's screen's password form: the current password, the new one twice.
		static void ChangePassword(Runner r, string old, string password)
		{
			r.Click(180, 250);
			r.Click(700, 200);
			r.Type(old);
			r.Click(700, 260);
			r.Type(password);
			r.Click(700, 320);
			r.Type(password);
			r.Click(860, 400);
		}

		/// <summary>
		/// Compares against the text TxtF gives for the key, so a test does not depend on the
		/// wording of a message.
		/// </summary>
		static bool Shows(Runner r, string key) => Play.Shows(r, TxtF.getMsg(key));

		[Fact]
		public void StartScreenGoesToLanguageChoiceWithoutASavedPlayer()
		{
			Runner runner = Play.Start();
			Assert.True(Play.Drew("LC_start"));
			Assert.True(Play.Drew("Ver 1.10"));
			runner.Click(580, 480);
			runner.Frames(5);
			// With no saved player, the first click moves the login screen to step 1, where the
			// language names are offered.
			Assert.Equal(1, LoginScrF.gLoginScreen);
			Assert.True(Play.Drew("English"));
			Assert.Empty(runner.Errors);
		}

		[Fact]
		public void NewOwnerChoosesSilksBuysAHorseAndReachesTheStableWithIt()
		{
			Runner r = Register("Carol");
			Assert.True(Play.Until(r, () => r.Scene == "UserInfo"));
			Play.Box(r);
			Assert.True(Play.Drew(TxtF.User_ChangeShirtTitle));
			r.Click(920, 310);
			r.Click(1050, 540);
			Assert.True(Play.Until(r, () => r.Scene == "BuyHorse" && BuyHorseF.gBuyHorsePrice1 > 0));
			Play.Box(r);
			Assert.True(Play.Drew(TxtF.BuyHorse_EventHeader) && Play.Drew(TxtF.BuyHorse_BuyHorseRecordTitle) && Play.Drew(TxtF.getMsg("BuyHorse_Won")));
			r.Click(390, 170);
			Assert.True(Play.Until(r, () => r.Scene == "Ranch"));
			string horse = BuyHorseF.gBuyHorseName[1];
			Play.Box(r);
			r.Click(1060, 145);
			Play.Box(r);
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
			Runner r = Play.Start();
			// Coin is set on the server record before login, so 77 can only reach gCoin through
			// the login reply.
			Play.Sample.Coin = 77;
			Play.LogIn(r, Play.Sample);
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
			r.Type(PubF.CStr(Play.Sample.ID));
			r.Click(700, 260);
			r.Type("wrongpass1");
			r.Click(860, 340);
			// A wrong password brings up the mismatch message and leaves the recovery form open
			// for another try.
			Assert.True(Shows(r, "User_PasswordNotMatch"));
			Play.Box(r);
			r.Click(700, 260);
			r.Type("sample123");
			r.Click(860, 340);
			Assert.True(Play.Until(r, () => r.Scene == "MainScr"));
			Assert.Equal(Play.Sample.ID, PubF.gUserID);
			// After recovery the client holds the account's stored PWD value, not the password
			// that was typed.
			Assert.Equal(Play.Sample.PWD, PubF.gPWD);
			Assert.NotEqual("SAMPLEPWD1", PubF.gPWD);
			Assert.Equal("First Light", PubF.gHORName[1]);
		}

		[Fact]
		public void TakenNameIsRefusedAndTheNameIsAskedAgain()
		{
			Runner r = Register("sample owner");
			Assert.True(Shows(r, "Login_UserNameExists"));
			// The refused name sends the client back to screen 3, and the server still has only
			// one account with that name in any letter case.
			Assert.Equal(3, LoginScrF.gLoginScreen);
			Assert.Single(Server.Users, u => string.Equals(u.Name, "sample owner", System.StringComparison.OrdinalIgnoreCase));
		}

		[Fact]
		public void UnknownLanguageIsRefused()
		{
			// The language is changed just before sending, after the earlier screens have used it,
			// so the server meets a value it refuses and the client returns to screen 0.
			Runner r = Register("Dora", () => PubF.gLang = 4);
			Assert.True(Shows(r, "Login_LangError"));
			Assert.Equal(0, LoginScrF.gLoginScreen);
		}

		[Fact]
		public void MaxLoginRefusalShowsTheNumberOfThisReply()
		{
			// A limit equal to the current number of users makes the next registration exceed it,
			// and the message is filled with that limit.
			Runner r = Register("Erin", () => Server.MaxLogin = Server.Users.Count);
			Assert.True(Play.Shows(r, TxtF.getMsg("Login_MaxLogin", PubF.CStr(Server.MaxLogin))));
		}

		[Fact]
		public void OwnerLoggedInOnAnotherDeviceIsSentBackToTheStartByTheBoxsExit()
		{
			Runner r = Play.Start();
			Play.LogIn(r, Play.Sample);
			// The server's login code changes after login, so the client's next request, opening
			// the friend news, gets the other-device reply.
			Play.Sample.LoginCode = "elsewhere";
			Play.Click(r, Play.Screen<MainScrF>().ButNews);
			Play.Click(r, Play.Screen<MainScrF>().ButNews_Friend);
			Assert.True(Shows(r, "User_AccountLoginOtherDevice"));
			Play.Box(r);
			Assert.True(Play.Until(r, () => r.Scene == "LoginScr"));
		}

		[Fact]
		public void OwnerChangesThePasswordOnlyWithTheCurrentOne()
		{
			Runner r = Play.Start();
			Play.LogIn(r, Play.Sample);
			Play.News(r, m => m.ButNews_User, "UserInfo");
			r.Frames(5);
			// The wrong current password is refused first; the same form then succeeds with the
			// right one and the server takes the new password.
			ChangePassword(r, "notmine12", "newpass123");
			Assert.True(Shows(r, "User_OldPasswordNotMatch"));
			Play.Box(r);
			ChangePassword(r, "sample123", "newpass123");
			Assert.True(Shows(r, "User_ChangePasswordSuccess"));
			Assert.Equal("newpass123", Play.Sample.Password);
		}
	}
}
