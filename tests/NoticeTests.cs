/*
 * Checks the notices on a first game: the achievement notice, then the award notice, hold the
 * clock until their OK buttons are tapped. It also checks that guessing once and ticking the award
 * notice's hide box each stay in effect across restarts.
 */
using Xunit;

namespace MastermindCrazy.Tests
{
    public class NoticeTests : PhoneTest
    {
        const string Teach = "Make Your Guess On Tiles Above";

        [Fact]
        public void FirstGameShowsNoticesAndTheirOkStartsIt()
        {
            // Passing false leaves the notices on screen to be checked.
            StartGame(false);
            Assert.Contains("AchivementNotifyView", Screen);
            Do("tap btnOK");
            Assert.Contains("AwardNotificationView", Screen);
            Do("wait 1000");
            Assert.Contains("tvTimeHolder \"45:0\"", Screen); // no clock behind a notice
            Do("tap btnOK");
            Assert.DoesNotContain("NotificationView", Screen);
            Assert.Contains(Teach, Screen);
            // Once the last notice is closed, the clock leaves 45:0.
            Until(s => !s.Contains("tvTimeHolder \"45:0\""));
        }

        [Fact]
        public void HideChoicesAreRememberedAfterRestart()
        {
            StartGame(false);
            Do("tap btnOK");
            Do("tap btnOK"); // the award notice, its box not ticked
            GuessSecret();
            // The teaching line must disappear within 2 s of the secret being guessed.
            Until(s => !s.Contains(Teach), 2000);
            Restart();
            StartGame(false);
            Assert.DoesNotContain("AchivementNotifyView", Screen);
            Assert.Contains("LongPressTipsView", Screen);
            Do("tap btnTipOK");
            Assert.Contains("AwardNotificationView", Screen);
            Do("tap cbHideAwardNotify");
            Do("tap btnOK");
            Restart();
            StartGame(false);
            // None of the notices, the tip or the teaching line may show.
            Assert.DoesNotMatch("NotifyView|NotificationView|TipsView|" + Teach, Screen);
            Until(s => !s.Contains("tvTimeHolder \"45:0\""));
        }
    }
}
