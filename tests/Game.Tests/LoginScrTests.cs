using Xunit;

namespace Game.Tests
{
	public class LoginScrTests
	{
		[Fact]
		public void StartScreenGoesToLanguageChoiceWithoutASavedPlayer()
		{
			Player.Runner runner = Play.Start();
			Assert.True(Play.Drew("LC_start"));
			Assert.True(Play.Drew("Ver 1.10"));
			runner.Click(580, 480);
			runner.Frames(5);
			Assert.Equal(1, LoginScrF.gLoginScreen);
			Assert.True(Play.Drew("English"));
			Assert.Empty(runner.Errors);
		}
	}
}
