/*
 * Checks the tutorial's two ways in: from the learn button it closes back to the welcome dialog,
 * and on the first game start it comes before play.
 */
using Xunit;

namespace MastermindCrazy.Tests
{
    public class TutorialTests : PhoneTest
    {
        [Fact]
        public void TutorialOpensFromMenuAndClosesBackToIt()
        {
            ToMenu();
            Do("tap btWsLearn");
            Assert.Contains("== dialog TutorialFragment1", Screen);
            Do("tap btFreeSample");
            Assert.Contains(" lySample", Screen);
            Do("tap btSampleCancel");
            Do("tap btTutorialClose2");
            Assert.Contains("== dialog WelcomeScreenFragment", Screen);
        }

        [Fact]
        public void FirstStartRunsTutorialOnceAndOnlyItsButtonStartsTheGame()
        {
            ToMenu();
            Do("tap btWsStart");
            // Back leaves the tutorial on screen rather than starting play.
            Do("back");
            Assert.Contains("== dialog TutorialFragment1", Screen);
            Do("tap btNoSample");
            Assert.Contains("btTutorialClose \"Start Game\"", Screen);
            Do("tap btTutorialClose");
            Assert.Contains("== MainActivity", Screen);
            // After a restart the start button goes straight to MainActivity, so the tutorial is
            // not shown again.
            Restart();
            ToMenu();
            Do("tap btWsStart");
            Assert.Contains("== MainActivity", Screen);
        }
    }
}
