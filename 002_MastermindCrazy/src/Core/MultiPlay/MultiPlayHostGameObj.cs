using System;
using System.Collections.Generic;
using System.Linq;

namespace MasterMindCrazy.Core.MultiPlay
{
    /// <summary>
    /// The host's side of a two-player game: it draws each round (secret, reveal order, hint rows).
    /// </summary>
    public class MultiPlayHostGameObj : MultiPlayGameObjBase
    {
        public MultiPlayHostGameObj(List<Player> players) : base(players)
        {
        }

        public void NewRound(IconSet iconSet, int choiceNo)
        {
            ResetRound(iconSet, choiceNo);
            var rng = new Random(Guid.NewGuid().GetHashCode());
            SetSecret(Board.ChoiceSet.GetRandomChoices(Board.SecretNum),
                Enumerable.Range(0, Board.SecretNum).OrderBy(i => rng.Next()).ToList());
            Random4Guess = Board.ChoiceSet.Get4RandomChoices(Board.Secret, PreloadGuessRandom);
        }
    }
}
