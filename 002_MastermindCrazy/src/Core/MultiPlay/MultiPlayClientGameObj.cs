using System.Collections.Generic;

namespace MasterMindCrazy.Core.MultiPlay
{
    /// <summary>
    /// The client's side of a two-player game: it plays the round the host drew.
    /// </summary>
    public class MultiPlayClientGameObj : MultiPlayGameObjBase
    {
        public MultiPlayClientGameObj(List<Player> players) : base(players)
        {
        }

        /// <summary>
        /// The host's round, by choice numbers: the secret, its reveal order and the hint rows; each
        /// row's key comes from the secret, as on the host.
        /// </summary>
        public void NewRound(IconSet iconSet, int choiceNo, List<int> secret, List<int> revealOrder, List<List<int>> hints)
        {
            ResetRound(iconSet, choiceNo);
            SetSecret(secret.ConvertAll(ChoiceByNo), revealOrder);
            var hintRows = new List<ChoiceSetWithKey>();
            foreach (var hint in hints)
            {
                var row = hint.ConvertAll(ChoiceByNo);
                hintRows.Add(new ChoiceSetWithKey(row, Board.Secret.CompareCombination(row), 0));
            }
            Random4Guess = hintRows;
        }
    }
}
