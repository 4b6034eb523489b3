/*
 * Boots a new device and checks the welcome screen: Set up account opens and back returns to it,
 * while Feedback only shows a not-implemented dialog.
 */
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void TheAppStartsOnTheWelcomeScreenAndItsCommandsAreBound()
		{
			Phone.Start();
			Assert.Equal("WelcomeView", Phone.Screen);
			Phone.Do("tap LoginScreen_SetupAccount");
			Assert.Equal("SetupAccountView", Phone.Screen);
			Phone.Do("back");
			Assert.Equal("WelcomeView", Phone.Screen);
			Phone.Do("tap LoginScreen_Feedback");
			Assert.Equal("We are sorry but this feature is not implemented yet.", Phone.Dialog);
		}
	}
}
