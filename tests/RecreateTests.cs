/*
 * Checks what an activity recreate keeps: a won round waiting at its next-game button comes back
 * with the same figures, while a round in play is dropped and the menu returns.
 */
using Xunit;

namespace MastermindCrazy.Tests
{
    public class RecreateTests : PhoneTest
    {
        (int, int, long, int, int) State() => Phone.OnUi(() =>
        {
            var g = Main.MainGameObj;
            return (g.Score, g.GameCount, g.RemainedTime, g.LastRoundScore, g.LastRoundBonus);
        });

        [Fact]
        public void PausedGameComesBackAfterRecreate()
        {
            StartGame();
            Until(s => !s.Contains("tvTimeHolder \"45:0\""));
            GuessSecret();
            Until(" btnNextGame ");
            var saved = State();
            Assert.True(saved.Item1 > 0);
            Do("recreate");
            Assert.Contains($"tvRoundScore \"{saved.Item4}\"", Screen);
            Assert.Contains($"tvRoundBonus \" + {saved.Item5} \"", Screen);
            // The tuple includes RemainedTime, so the paused clock must not move across the
            // recreate.
            Assert.Equal(saved, State());
            Do("tap btnNextGame");
            Assert.Contains($"tvScore \"{saved.Item1}\"", Screen);
            Assert.Equal(2, Phone.OnUi(() => Main.MainGameObj.GameCount));
        }

        [Fact]
        public void RunningRoundIsNotSavedAndMenuComesBack()
        {
            StartGame();
            Until(s => !s.Contains("tvTimeHolder \"45:0\""));
            GuessSecret();
            Until(" btnNextGame ");
            Do("tap btnNextGame"); // a scored game, running again
            Do("recreate");
            Until(" btWsStart ");
        }
    }
}
