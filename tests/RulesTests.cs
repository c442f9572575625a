/*
 * Exercises the game's core classes in memory, with no phone. Digit strings become colour rows
 * through one six-colour palette. Keys flattens a comparison into exact and partly index lists
 * split by a bar, so each expectation reads as a short string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterMindCrazy.Core;
using MasterMindCrazy.Core.Scenarios;
using Xunit;

namespace MastermindCrazy.Tests
{
    /// <summary>The game's rules, on its own classes: keys, wins, hint rows, challenges, score, items.</summary>
    public class RulesTests
    {
        static readonly ColorChoiceSet Palette = new ColorChoiceSet(6);

        /// <summary>A row from colour numbers: "0012" is red, red, green, blue.</summary>
        static List<Choice> Row(string nos) => nos.Select(c => Palette.GetColorByNo(c - '0')).ToList();

        static Secret SecretOf(string nos)
        {
            var secret = new Secret();
            secret.SetChoiceCombination(Row(nos));
            return secret;
        }

        /// <summary>
        /// Indices are positions in the guess: "0|1,2" means position 0 is exact and positions 1
        /// and 2 match colours found elsewhere.
        /// </summary>
        static string Keys(Dictionary<string, List<int>> key) =>
            string.Join(",", key["AbsoluteCorrect"]) + "|" + string.Join(",", key["PartlyCorrect"]);

        [Theory]
        [InlineData("0012", "0200", "0|1,2")]       // R R G B vs R G R R: the third red earns nothing
        [InlineData("1002", "0000", "1,2|")]        // the placed reds are not spent on other tiles first
        [InlineData("0011", "1100", "|0,1,2,3")]    // all there, none in place
        public void KeyCountsEachSecretTileOnce(string secret, string guess, string expected)
        {
            // Traced for 1002 against 0000: positions 1 and 2 match exactly, which uses up both
            // secret 0s, so guess positions 0 and 3 earn nothing.
            Assert.Equal(expected, Keys(SecretOf(secret).CompareCombination(Row(guess))));
        }

        [Fact]
        public void RoundIsWonOnlyWhenTheLiveRowIsTheSecret()
        {
            var board = new Board(4, new ColorChoiceSet(4));
            board.SetSecret(Row("0012"));
            void Fill(string nos) { var row = Row(nos); for (int i = 0; i < 4; i++) board.UpdateGuess(row[i], i); }

            foreach (var wrong in new[] { "0021", "0013" })
            {
                Fill(wrong);
                board.CheckResult();
                Assert.False(board.IsWin, wrong);
            }
            Fill("0012");
            board.CheckResult();
            Assert.True(board.IsWin);
            // Changing one tile after a win and checking again must clear IsWin, so the result
            // follows the current row.
            board.UpdateGuess(Palette.GetColorByNo(3), 3);
            board.CheckResult();
            Assert.False(board.IsWin);
        }

        [Fact]
        public void HintRowsNeverEqualTheSecretAndCarryItsKeys()
        {
            // Four palette sizes, four levels and twenty random secrets each give 320 cases.
            for (int colours = 3; colours <= 6; colours++)
                for (int level = 0; level <= 3; level++)
                    for (int n = 0; n < 20; n++)
                    {
                        var set = new ColorChoiceSet(colours);
                        var secret = new Secret();
                        secret.SetChoiceCombination(set.GetRandomChoices(4));
                        var rows = set.Get4RandomChoices(secret, level);
                        Assert.NotEmpty(rows);
                        foreach (var row in rows)
                        {
                            var at = $"{colours} colours, level {level}, secret {string.Join("", secret.Select(c => c.ID))}, row {string.Join("", row.Choices.Select(c => c?.ID))}";
                            Assert.True(row.Choices.Count == 4 && row.Choices.All(c => c != null && c.ID < colours), at);
                            Assert.False(secret.Equals(row.Choices), at);
                            Assert.Equal(Keys(secret.CompareCombination(row.Choices)), Keys(row.Keys));
                        }
                    }
        }

        [Fact]
        public void AddedColourRoundDrawsItsSecretFromTheGrownPalette()
        {
            bool newColourInSecret = false;
            // A random secret may leave out the new colour, so up to twenty fresh games are tried,
            // and the loop stops at the first whose secret uses it.
            for (int n = 0; n < 20 && !newColourInSecret; n++)
            {
                var game = new Game();
                game.InitialiseGame(4);
                game.ResetGame(IconSet.standard);
                while (game.GameCount + 1 < game.NxGameNo[0]) game.NextGame();
                // The loop above stops once GameCount + 1 reaches NxGameNo[0], so the NextGame
                // below is the round expected to add a colour.
                int colours = game.Board.ChoiceSet.Choices.Count;
                Assert.Contains(ScenarioEnum.AddedOneChoice, game.PrepareScenarios());
                game.NextGame();
                Assert.Equal(colours + 1, game.Board.ChoiceSet.Choices.Count);
                // New colours are expected to take the next ID, so with four colours the added one
                // has ID 4.
                newColourInSecret = game.Board.Secret.Any(c => c.ID == colours);
            }
            Assert.True(newColourInSecret);
        }

        [Fact]
        public void RoundScoreFollowsTimeLeftAndOnlyAnEarlyWinEarnsTheBonus()
        {
            var game = new Game();
            int total = 0, last = int.MaxValue;
            foreach (var (msLeft, early) in new[] { (44000L, true), (31000L, true), (28000L, false), (5000L, false) })
            {
                game.RemainedTime = msLeft;
                // Only 44000 and 31000 left count as early, so for this call the expected cut lies
                // between 31000 and 28000.
                Assert.Equal(early, game.CalculateScore(29));
                Assert.True(game.LastRoundScore < last, $"{msLeft} ms left");
                Assert.Equal(early, game.LastRoundBonus > 0);
                last = game.LastRoundScore;
                // Score must be the running sum of every round score and bonus, and
                // PerfectGuessCount then counts the two early wins.
                total += game.LastRoundScore + game.LastRoundBonus;
                Assert.Equal(total, game.Score);
            }
            Assert.Equal(2, game.PerfectGuessCount);
        }

        [Fact]
        public void ItemIsUsedOneAtATimeAndRefusedWhenNoneIsLeft()
        {
            var game = new Game();
            game.InitialiseGame(4);
            game.ResetGame(IconSet.standard);
            // One of the first kind, the last kind to none and past it, then the rest of the first.
            var left = game.ItemList.GroupBy(i => i.ItemName).ToDictionary(g => g.Key, g => g.Count());
            string first = left.Keys.First(), last = left.Keys.Last();
            // left[first] is read when the list is built, so the first kind is tried once more
            // than it holds and its final try is refused. With 2 of the first and 3 of the last,
            // results run true, true, true, true, false, true, false.
            var uses = new[] { first }.Concat(Enumerable.Repeat(last, left[last] + 1)).Concat(Enumerable.Repeat(first, left[first])).ToList();
            foreach (var name in uses)
            {
                Assert.Equal(left[name] > 0, game.UseItem(name));
                left[name] = Math.Max(left[name] - 1, 0);
                // Every kind's count is checked after each use, so a call must remove exactly one
                // item of the named kind and none of any other.
                Assert.All(left, kind => Assert.Equal(kind.Value, game.ItemList.Count(i => i.ItemName == kind.Key)));
            }
            // Only the first and last kinds are used up, so this holds only while ResetGame gives
            // at most two kinds.
            Assert.Empty(game.ItemList);
        }
    }
}
