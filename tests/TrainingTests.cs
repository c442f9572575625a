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
        public void LockedModeOffersPurchaseAndDoesNotStart()
        {
            ToPicker();
            Do("tap btnPlus");
            Assert.Contains("imgTabCode4 [locked]", Screen);
            Do("tap btnStart");
            Assert.Contains("do you want to purchase?", Screen);
            Do("tap btAlertOK");
            Until("Your purchase is not successful");
            Do("tap btAlertOK");
            Assert.Contains("TrainSettingView", Screen);
            Assert.Equal(30, Phone.OnUi(() => Main.TrainGameObj.TrainMode));
        }
    }
}
