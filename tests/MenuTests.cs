/*
 * Checks the app's start: the splash, then a signed-in menu with a zero best score. Back on the
 * menu asks to quit, and confirming closes the activity.
 */
using Xunit;

namespace MastermindCrazy.Tests
{
    public class MenuTests : PhoneTest
    {
        [Fact]
        public void StartShowsSplashThenMenuWithBestScore()
        {
            Screen = Phone.Start();
            Assert.Contains("== SplashActivity", Screen);
            SignedInMenu();
            Assert.Contains("tvHighScore \"0\"", Screen);
            Assert.Contains("btWsTutorial", Screen);
        }

        [Fact]
        public void BackOnMenuAsksToQuit()
        {
            ToMenu();
            Do("back");
            Assert.Contains("Are you sure you want to quit the game?", Screen);
            Do("tap btAlertOK");
            // Confirming quit is expected to leave no current activity within 5 s.
            Until(s => Phone.CurrentActivity == null, 5000);
        }
    }
}
