/*
 * Plays single-player rounds through the PhoneTest helpers. Do replaces Screen with the view tree
 * the phone prints, Until reprints it until a check holds, and Restart keeps the data folder.
 * Small regex readers take a view's quoted text, an item's count, the revealed secret tiles or the
 * hint rows out of that text. Phone.OnUi reads game objects on the UI thread, either to steer a
 * test or to compare with what is printed. The tests cover scoring, losing on time, records,
 * challenge rounds, the options menu, items, a saved setting and a record kept under German number
 * formats.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Views;
using Android.Widget;
using MasterMindCrazy;
using Xunit;

namespace MastermindCrazy.Tests
{
    public class GameTests : PhoneTest
    {
        /// <summary>Wins the round being played and goes on to the next one; the new total.</summary>
        int WinRound()
        {
            // GuessSecret fills the live row with the secret. Waiting for " btnNextGame ", with
            // spaces on both sides, matches only that view id. int.Parse throws if tvScore is not
            // on the screen printed after the tap, because Text then gives an empty string.
            GuessSecret();
            Until(" btnNextGame ");
            Do("tap btnNextGame");
            return int.Parse(Text("tvScore"));
        }

        /// <summary>
        /// Matches a view id followed by its quoted text and gives the text, or an empty string
        /// when the id is absent. The leading space keeps " tvScore " from matching inside
        /// "tvRoundScore".
        /// </summary>
        string Text(string id) => Regex.Match(Screen, $" {id} \"([^\"]*)\"").Groups[1].Value;

        /// <summary>The count shown on an item's button.</summary>
        string Count(string image) => Regex.Match(Screen, $@"ItemToolbar - \[{image}\]\n *\d+ TextView - ""(\d+)""").Groups[1].Value;

        /// <summary>
        /// The negative lookahead counts only secret tiles whose image is not the question mark. It
        /// takes the screen text as an argument so it can run inside Until checks.
        /// </summary>
        int Revealed(string s) => Regex.Matches(s, @"SecretTile - \[(?!questionmarkcolor)").Count;

        /// <summary>Tiles uncovered during the round (the final reveal adds none here).</summary>
        int Uncovered() => Regex.Match(Screen, @"secretShadowLayout\n((?: +\d+ ImageView .*\n)*)").Groups[1].Value.Count(c => c == '\n');

        /// <summary>
        /// Joins every GuessTile image in screen order into one string, so the board can be
        /// compared before and after an action.
        /// </summary>
        string HintRows() => string.Join(",", Regex.Matches(Screen, @"GuessTile - \[\w+\]").Select(m => m.Value));

        [Fact]
        public void WonRoundShowsRoundScoreAndNextRoundAddsIt()
        {
            StartGame();
            // The test expects the hint rows to number one less than tvCurrNum; for example,
            // tvCurrNum "8" means 7 ParentKeyRow_ly lines.
            int rows = int.Parse(Text("tvCurrNum")) - 1;
            Assert.Equal(rows, Lines("^LinearLayout ParentKeyRow_ly").Length);
            Assert.NotEmpty(Lines(@"^ImageView - \[Key(Black|White)\]"));
            // Keeps the fragment whose id equals the hint-row count, so that after the next round
            // starts the test can check it was removed.
            var lastRow = Phone.OnUi(() => Main.FragmentManager.FindFragmentById(rows));
            GuessSecret();
            Until(" btnNextGame ");
            int round = int.Parse(Text("tvRoundScore"));
            // The bonus line is optional. When it does not match, the expected total is the round
            // score alone; for example, a round of 120 with a bonus of 30 must give tvScore "150".
            var bonus = Regex.Match(Screen, @"tvRoundBonus "" \+ (\d+) """);
            Assert.True(round > 0);
            Do("tap btnNextGame");
            Assert.Equal((round + (bonus.Success ? int.Parse(bonus.Groups[1].Value) : 0)).ToString(), Text("tvScore"));
            Assert.DoesNotContain("NextGameView", Screen);
            Assert.False(Phone.OnUi(() => lastRow.IsAdded)); // the last round's rows are removed, the top one too
            Do("back");
            // Back opens the options, where tvNum is expected to read 2 after one round won.
            Assert.Equal("2", Text("tvNum"));
        }

        [Fact]
        public void RoundLostOnTimeRevealsTwoTilesEndsGameAndKeepsRecord()
        {
            StartGame();
            int score = WinRound();
            // The second round is left to run out, so the wait is 50 s rather than the default 10
            // s.
            Until("GameOverView", 50000);
            // Two tiles are uncovered while the clock runs down, yet all four secret tiles show
            // once the game is over.
            Assert.Equal(2, Uncovered());
            Assert.Equal(4, Revealed(Screen));
            Assert.Contains("tvDesc \"You didn't guess it correctly\"", Screen);
            Assert.Contains($"tvScore \"{score}\"", Screen);
            Assert.Contains("tvDesc2 \"NEW RECORD\"", Screen);
            Do("tap btnOK");
            // Restart keeps the same data folder, so the high score written at game over must
            // appear on the new menu.
            Restart();
            ToMenu();
            Assert.Contains($"tvHighScore \"{score}\"", Screen);
            Do("tap btWsRecord"); // the game over submitted the score to the leaderboard
            // The name comes from STANDIN_PLAYER_NAME, which the PhoneTest constructor sets to
            // "Tester".
            Assert.Contains($"1. Tester {score}", Phone.Intents.Last().ToString());
        }

        [Fact]
        public void ChallengeRoundsShowTheirChallengeAndPlayUnderIt()
        {
            StartGame();
            // The loop treats at[0] as the round that brings the Added Color challenge and at[1]
            // as the round that brings Lesser Time.
            int[] at = Phone.OnUi(() => Main.MainGameObj.NxGameNo);
            for (int round = 1; round < at[1]; round++)
            {
                // The colours are counted before the win, so the added colour shows as exactly one
                // more ChoiceToolbar line.
                int colours = Lines("^ChoiceToolbar ").Length;
                WinRound();
                // Winning any other round brings no challenge popup to check.
                if (round + 1 != at[0]) continue;
                Assert.Equal("Added Color", Text("txvTitle"));
                Do("tap btnOK");
                Assert.Equal(colours + 1, Lines("^ChoiceToolbar ").Length);
            }
            Assert.Equal("Lesser Time", Text("txvTitle"));
            Assert.Contains("40", Text("txvDesc"));
            Do("tap btnOK");
            Assert.DoesNotContain("NextChallengeView", Screen);
            // The clock runs from 40 s, and the first tile is revealed at 40/3*2-1 = 25 s left.
            Until(s => Regex.IsMatch(Text("tvTimeHolder"), "^(40|39):"));
            // Uncovered counts image views under secretShadowLayout, so it reaches 1 when the
            // clock reveals its first tile.
            Until(s => Uncovered() == 1, 20000);
            // Allowing 23 to 25 seconds absorbs the delay between polls around the expected 25.
            Assert.InRange(int.Parse(Text("tvTimeHolder").Split(':')[0]), 23, 25);
        }

        [Fact]
        public void InGameOptionsKeepPlayingRestartAndEnd()
        {
            StartGame();
            WinRound();
            // The hint rows are taken before the options open, to show that Keep Playing leaves
            // the board unchanged.
            string rows = HintRows();
            Do("back");
            Assert.Contains("GameOptionView", Screen);
            Do("tap btnKeepPlay");
            Assert.DoesNotContain("GameOptionView", Screen);
            Assert.Equal(rows, HintRows());
            string clock = Text("tvTimeHolder");
            // The clock's text must change, which shows the clock runs again after Keep Playing.
            Until(s => !s.Contains($"tvTimeHolder \"{clock}\""));
            Do("menu");
            Assert.Equal("2", Text("tvNum"));
            Do("tap btnRestartGame");
            // A restart can bring the notices up again; PassNotices taps through each one.
            PassNotices();
            Assert.Equal("0", Text("tvScore"));
            Do("back");
            // After the restart, the round count is back to 1 and the score to 0.
            Assert.Equal("1", Text("tvNum"));
            Do("tap btnEndGame");
            Until(" btWsStart ");
            Assert.True(Phone.OnUi(() => Main.MainGameObj.GameOver));
        }

        [Fact]
        public void ItemsRevealSecretTileAfterRestartAndWandMarksRowTiles()
        {
            StartGame();
            // Lines gives view numbers, so this taps the first RevealSecret item and then the
            // first tile still hidden.
            Do("tap " + Lines(@"^ItemToolbar - \[RevealSecret\]")[0]);
            Do("tap " + Lines(@"^SecretTile - \[questionmarkcolor\]")[0]);
            Until(s => Revealed(s) == 1, 3000);
            Assert.Equal("2", Count("RevealSecret"));
            Do("back");
            // The same item check is repeated after restarting from the options menu.
            Do("tap btnRestartGame");
            PassNotices();
            Do("tap " + Lines(@"^ItemToolbar - \[RevealSecret\]")[0]);
            Do("tap " + Lines(@"^SecretTile - \[questionmarkcolor\]")[0]);
            Until(s => Revealed(s) == 1, 3000);
            Assert.Equal("2", Count("RevealSecret"));

            // Splits the screen at each hint row's key layout and drops the text before the first
            // one. Each block is cut at "[redtilebg]" so only that row's pegs are counted, giving
            // a (black, white) pair per row.
            var pegs = Screen.Split(" ParentKeyRow_ly").Skip(1).Select(b => b.Substring(0, b.IndexOf("[redtilebg]")))
                .Select(b => (Regex.Matches(b, "KeyBlack").Count, Regex.Matches(b, "KeyWhite").Count)).ToList();
            // Picks the first hint row whose key shows at least one peg.
            int row = pegs.FindIndex(p => p != (0, 0));
            Do("tap " + Lines(@"^ItemToolbar - \[RevealKey\]")[0]);
            Do("tap " + Lines("^LinearLayout ParentKeyRow_ly")[row]);
            Assert.Equal("2", Count("RevealKey"));
            // Using the wand leaves the RevealSecret count as it was.
            Assert.Equal("2", Count("RevealSecret"));
            Assert.Equal(pegs[row], Phone.OnUi(() =>
            {
                // Children of llMain that have exactly three children are taken as the hint rows.
                // Child 1 of the chosen row holds views whose background resources are counted as
                // black and white pegs, and these must equal what the screen printed.
                var llMain = Main.FindViewById<LinearLayout>(Resource.Id.llMain);
                var tiles = (ViewGroup)Enumerable.Range(0, llMain.ChildCount).Select(i => (ViewGroup)llMain.GetChildAt(i))
                    .Where(r => r.ChildCount == 3).ElementAt(row).GetChildAt(1);
                var keys = Enumerable.Range(0, tiles.ChildCount).Select(i => tiles.GetChildAt(i).BackgroundResource).ToList();
                return (keys.Count(k => k == Resource.Drawable.KeyBlack), keys.Count(k => k == Resource.Drawable.KeyWhite));
            }));
        }

        [Fact]
        public void SoundSettingIsRememberedAfterRestart()
        {
            ToMenu();
            Do("tap btWsSetting");
            // Sound starts checked, shown by the checked shield image.
            Assert.Contains("cb_sound [shieldcheckedcolor]", Screen);
            Do("tap cb_sound");
            Assert.Contains("cb_sound [shieldcolor]", Screen);
            Restart();
            ToMenu();
            Do("tap btWsSetting");
            Assert.Contains("cb_sound [shieldcolor]", Screen);
            Assert.False(Phone.OnUi(() => Main.SoundEnabled));
        }

        [Fact]
        public void RecordSavedUnderGermanCultureIsReadBack()
        {
            // The culture is saved so the finally block can restore it.
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // Setting DefaultThreadCurrentCulture too makes threads started later format and
                // parse numbers the German way; the UI thread is set on its own next.
                CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                Phone.OnUi(() => CultureInfo.CurrentCulture = new CultureInfo("de-DE"));
                StartGame();
                int score = WinRound();
                Do("back");
                Do("tap btnEndGame");
                Until(" btWsStart ");
                Restart();
                ToMenu();
                Assert.Contains($"tvHighScore \"{score}\"", Screen);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                // Null returns new threads to the system's default culture.
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }
    }
}
