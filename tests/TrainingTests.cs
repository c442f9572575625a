/*
 * Drives training from its picker. Won and given-up rounds each show their summary, an
 * interstitial follows enough counted training without stopping play, and a locked mode offers a
 * purchase instead of starting. ToPicker confirms the picker is on screen before each test acts.
 */
using Xunit;

namespace MastermindCrazy.Tests
{
    public class TrainingTests : PhoneTest
    {
        void ToPicker()
        {
            ToMenu();
            Do("tap btWsTutorial");
            Assert.Contains("TrainSettingView", Screen);
        }

        [Fact]
        public void WonTrainingShowsWinSummary()
        {
            ToPicker();
            Do("tap btnStart");
            GuessSecret();
            Until("txtSummary \"You've guessed it correctly!\"");
            Assert.Contains(" imgWin ", Screen);
            Assert.DoesNotContain(" imgLose ", Screen);
            Do("tap btnOK");
            Assert.DoesNotContain("txtSummary", Screen);
        }

        [Fact]
        public void GivingUpShowsLossSummary()
        {
            ToPicker();
            Do("tap btnStart");
            Do("back");
            Do("tap btnEndTrain");
            Until("txtSummary \"You didn't guess it correctly\"");
            Assert.Contains(" imgLose ", Screen);
        }

        [Fact]
        public void InterstitialComesOnceTrainingCountsMoreThanFourMinutesAndTheGameGoesOn()
        {
            ToPicker();
            string log = Logged(logged =>
            {
                for (int round = 1; round <= 5; round++) // each round counts 60 s
                {
                    // Every round after the first goes back and taps btnNewTrain before btnStart
                    // is there again.
                    if (round > 1) { Do("back"); Do("tap btnNewTrain"); }
                    Do("tap btnStart");
                    GuessSecret();
                    Until("txtSummary \"You've guessed it correctly!\"");
                    Do("tap btnOK");
                    // The log must mention the interstitial after round 5 and not before: four
                    // rounds count 240 s, and the fifth takes the total past four minutes.
                    Until(s => logged().Contains("interstitial") == (round == 5), 2000);
                }
                // The ad must close before the test goes on, and the log must also show it was
                // shown.
                Until(s => logged().Contains("closed"), 3000);
            });
            Assert.Contains("shown", log);
            Do("back");
            Do("tap btnNewTrain");
            Do("tap btnStart");
            // After the ad, a new training still starts and can be won.
            Assert.Contains("== MainActivity", Screen);
            GuessSecret();
            Until("txtSummary \"You've guessed it correctly!\"");
        }

        [Fact]
        public void LockedModeOffersPurchaseAndDoesNotStart()
        {
            ToPicker();
            Do("tap btnPlus");
            Assert.Contains("imgTabCode4 [locked]", Screen);
            PurchaseFails("btnStart", "do you want to purchase?");
            Assert.Contains("TrainSettingView", Screen);
            Assert.Equal(30, Phone.OnUi(() => Main.TrainGameObj.TrainMode));
        }
    }
}
