/*
 * Keeps an observable palette of up to six colours and builds sets of keyed clue guesses against a
 * four-position combination. The clue builder takes colour pairs and turns each into a four-item
 * guess in shuffled order. It moves a guess off the given combination if the two are equal, then
 * stores the guess with its comparison result against that combination. Get4RandomChoices repeats
 * this until ValidateChoices finds that no two-position swap of the combination's differing
 * colours gives the same key on every clue. The palette size picks the branch, and randomiseLevel
 * adds mixed-pair clues for five or more colours. Every Choice here comes from GetColorByNo, which
 * builds a new object on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace MasterMindCrazy.Core
{
    public class ColorChoiceSet : IChoiceSet
    {
        /// <summary>
        /// Exposed directly through Choices, so anything observing the collection sees each Clear
        /// and Add made by ResetChoices and AddChoice.
        /// </summary>
        ObservableCollection<Choice> _choices;
        public ObservableCollection<Choice> Choices { get { return _choices; } }

        public ColorChoiceSet(int totalChoice)
        {
            _choices = new ObservableCollection<Choice>();
            ResetChoices(totalChoice);
        }

        /// <summary>
        /// Clears first, so the palette is rebuilt rather than extended; colour i sits at index i,
        /// so totalChoice 3 gives Red, Blue, Green.
        /// </summary>
        public void ResetChoices(int totalChoice)
        {
            _choices.Clear();

            for (int i = 0; i < totalChoice; i++)
            {
                _choices.Add(GetColorByNo(i));
            }
        }

        /// <summary>
        /// Grows the palette in fixed index order; once six colours are present, GetColorByNo
        /// returns null and the call does nothing.
        /// </summary>
        public void AddChoice()
        {
            Choice choice = GetColorByNo(_choices.Count);
            if (choice == null)
            {
                return;
            }

            _choices.Add(choice);
        }

        /// <summary>
        /// Draws numOfChoice colours independently from indices 0 to Count-1, so repeats are
        /// allowed; the results are new Choice objects, not the items held in Choices.
        /// </summary>
        public List<Choice> GetRandomChoices(int numOfChoice)
        {
            var colorCount = _choices.Count;

            var results = new List<Choice>();
            // Seeded from a new Guid's hash on each call, so each call starts its own sequence.
            var rng = new Random(Guid.NewGuid().GetHashCode());

            for (int i = 0; i < numOfChoice; i++)
            {
                results.Add(GetColorByNo(rng.Next(0, colorCount)));
            }

            return results;
        }

        public int GetRandomChoiceNum()
        {
            if (_choices.Count <= 3)
            {
                return 3;
            }
            return 4;
        }

        /// <summary>
        /// Keeps generating whole clue sets until ValidateChoices accepts one, with no attempt
        /// limit. excluded must hold at least four choices, because validation reads positions 0 to
        /// 3.
        /// </summary>
        public List<ChoiceSetWithKey> Get4RandomChoices(ChoiceCombination excluded, int randomiseLevel = 0)
        {
            bool result = false;
            List<ChoiceSetWithKey> randomResult = null;

            do
            {
                randomResult = GetRandomChoices(excluded, randomiseLevel);
                result = ValidateChoices(randomResult, excluded);
            } while (!result);

            return randomResult;
        }

        /// <summary>
        /// Returns false when the clues cannot tell the answer from a copy with two positions
        /// swapped. For each pair of positions holding different IDs, it swaps them and asks
        /// CheckIfChoiceResultMatchAnswer whether every clue gets the same key from the swapped
        /// copy. Example: answer IDs 0,1,2,3 swapped at positions 0 and 1 gives 1,0,2,3; if every
        /// stored key also comes out of comparing 1,0,2,3 with its clue, the set is rejected. Pairs
        /// with equal IDs are skipped because swapping them changes nothing.
        /// </summary>
        private bool ValidateChoices(List<ChoiceSetWithKey> result, ChoiceCombination answer)
        {
            ChoiceCombination choiceCombination = new ChoiceCombination();

            var answerChoices = answer.GetChoiceCombination();
            // A separate list holding the same Choice objects, so rewriting its slots leaves
            // answerChoices intact as the source for every swap.
            var swapped = answerChoices.Select(x => x).ToList();

            // The combination holds the swapped list itself, so each rewrite of it below changes
            // what CompareCombination sees.
            choiceCombination.SetChoiceCombination(swapped);

            // Each block rewrites all four slots from answerChoices, so only the two named
            // positions differ from the answer and no earlier swap carries over.
            if (answerChoices[0].ID != answerChoices[1].ID)
            {
                swapped[0] = answerChoices[1];
                swapped[1] = answerChoices[0];
                swapped[2] = answerChoices[2];
                swapped[3] = answerChoices[3];

                if (CheckIfChoiceResultMatchAnswer(result, choiceCombination))
                {
                    return false;
                }
            }

            if (answerChoices[0].ID != answerChoices[2].ID)
            {
                swapped[0] = answerChoices[2];
                swapped[1] = answerChoices[1];
                swapped[2] = answerChoices[0];
                swapped[3] = answerChoices[3];

                if (CheckIfChoiceResultMatchAnswer(result, choiceCombination))
                {
                    return false;
                }
            }

            if (answerChoices[0].ID != answerChoices[3].ID)
            {
                swapped[0] = answerChoices[3];
                swapped[1] = answerChoices[1];
                swapped[2] = answerChoices[2];
                swapped[3] = answerChoices[0];

                if (CheckIfChoiceResultMatchAnswer(result, choiceCombination))
                {
                    return false;
                }
            }

            if (answerChoices[1].ID != answerChoices[2].ID)
            {
                swapped[0] = answerChoices[0];
                swapped[1] = answerChoices[2];
                swapped[2] = answerChoices[1];
                swapped[3] = answerChoices[3];

                if (CheckIfChoiceResultMatchAnswer(result, choiceCombination))
                {
                    return false;
                }
            }

            if (answerChoices[1].ID != answerChoices[3].ID)
            {
                swapped[0] = answerChoices[0];
                swapped[1] = answerChoices[3];
                swapped[2] = answerChoices[2];
                swapped[3] = answerChoices[1];

                if (CheckIfChoiceResultMatchAnswer(result, choiceCombination))
                {
                    return false;
                }
            }

            if (answerChoices[2].ID != answerChoices[3].ID)
            {
                swapped[0] = answerChoices[0];
                swapped[1] = answerChoices[1];
                swapped[2] = answerChoices[3];
                swapped[3] = answerChoices[2];

                if (CheckIfChoiceResultMatchAnswer(result, choiceCombination))
                {
                    return false;
                }
            }

            // No single swap reproduces every key, so the clue set is accepted.
            return true;
        }

        /// <summary>
        /// True only when each clue's stored key equals the key from comparing the candidate with
        /// that clue's choices; it stops at the first mismatch, and an empty list gives true.
        /// </summary>
        private bool CheckIfChoiceResultMatchAnswer(List<ChoiceSetWithKey> choiceList, ChoiceCombination answer)
        {
            foreach(ChoiceSetWithKey keyWithChoiceSet in choiceList)
            {
                var result = answer.CompareCombination(keyWithChoiceSet.Choices);
                if (!keyWithChoiceSet.CompareKeys(result))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one candidate clue set for the current palette size. Each clue comes from a tuple
        /// of two colour indices and a pattern flag, where 0 means two of each colour and anything
        /// else means three of one and one of the other. The guess is shuffled and rotated if it
        /// equals excluded. It is then wrapped with its comparison result against excluded and with
        /// the flag as the third constructor argument.
        /// </summary>
        private List<ChoiceSetWithKey> GetRandomChoices(ChoiceCombination excluded, int randomiseLevel = 0)
        {
            var colorCount = _choices.Count;
            var rng = new Random(Guid.NewGuid().GetHashCode());

            if (colorCount <= 3)
            {
                var possibleLists = new List<Tuple<int, int, int>>()
                {
                    new Tuple<int, int, int>(0, 1, 0),
                    new Tuple<int, int, int>(0, 2, 0),
                    new Tuple<int, int, int>(1, 2, 0),
                    new Tuple<int, int, int>(0, 1, 1),
                    new Tuple<int, int, int>(0, 2, 1),
                    new Tuple<int, int, int>(1, 2, 1),
                };

                // Each pair of the first three colours appears twice, once per pattern, giving six
                // tuples; five are kept in random order, so one pair-and-pattern is left out each
                // time.
                possibleLists = possibleLists.OrderBy(x => Guid.NewGuid()).Take(5).ToList();
                var mustHaveChoices = new List<ChoiceSetWithKey>();
                for(int i=0;i<possibleLists.Count;i++)
                {
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, possibleLists[i].Item3, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);
                    mustHaveChoices.Add(new ChoiceSetWithKey(randomChoice, result, possibleLists[i].Item3));
                }

                // This branch returns five clues in random order.
                return mustHaveChoices.OrderBy(x => Guid.NewGuid()).ToList();
            }
            else if (colorCount == 4)
            {
                // Every pair of the four colours appears once with the two-of-each pattern, so the
                // six base clues cover all C(4,2) = 6 pairs.
                var possibleLists = new List<Tuple<int, int, int>>()
                {
                    new Tuple<int, int, int>(0, 1, 0),
                    new Tuple<int, int, int>(0, 2, 0),
                    new Tuple<int, int, int>(0, 3, 0),
                    new Tuple<int, int, int>(1, 2, 0),
                    new Tuple<int, int, int>(1, 3, 0),
                    new Tuple<int, int, int>(2, 3, 0),
                };

                // This shuffle sets the tie order for the Priority sort below. It also decides
                // which pairs the wild-card loop reuses, since that loop reads the first
                // numOfWildCard entries.
                possibleLists = possibleLists.OrderBy(x => Guid.NewGuid()).ToList();

                var mustHaveChoices = new List<ChoiceSetWithKey>();
                for (int i = 0; i < possibleLists.Count; i++)
                {
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, possibleLists[i].Item3, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);
                    mustHaveChoices.Add(new ChoiceSetWithKey(randomChoice, result, possibleLists[i].Item3));
                }

                // OrderBy is stable, so clues with equal Priority keep their shuffled order; lower
                // Priority values come first and are the ones Take(6) keeps.
                mustHaveChoices = mustHaveChoices.OrderBy(x => x.Priority).ToList();

                // The upper bound of Random.Next is excluded, so one to three wild cards are
                // tried.
                var numOfWildCard = rng.Next(1, 4);
                for (int i = 0; i < numOfWildCard; i++)
                {
                    // Wild cards reuse the first shuffled pairs with the three-and-one pattern.
                    // Each goes to the front only when its Priority reads 0 after construction;
                    // otherwise it is dropped.
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, 1, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);

                    var madeChoice = new ChoiceSetWithKey(randomChoice, result, 1);
                    if (madeChoice.Priority == 0)
                    {
                        mustHaveChoices.Insert(0, madeChoice);
                    }
                }

                // Inserted wild cards sit ahead of the six base clues, so Take(6) trims from the
                // tail. For example, two inserted wild cards give eight entries, and the last two
                // base clues are lost before the shuffle.
                return mustHaveChoices.Take(6).OrderBy(x => Guid.NewGuid()).ToList();
            }
            else if (colorCount == 5)
            {
                // Ten tuples cover every pair of the five colours, all with the two-of-each
                // pattern.
                var possibleLists = new List<Tuple<int, int, int>>()
                {
                    new Tuple<int, int, int>(0, 1, 0),
                    new Tuple<int, int, int>(0, 2, 0),
                    new Tuple<int, int, int>(0, 3, 0),
                    new Tuple<int, int, int>(0, 4, 0),
                    new Tuple<int, int, int>(1, 2, 0),
                    new Tuple<int, int, int>(1, 3, 0),
                    new Tuple<int, int, int>(1, 4, 0),
                    new Tuple<int, int, int>(2, 3, 0),
                    new Tuple<int, int, int>(2, 4, 0),
                    new Tuple<int, int, int>(3, 4, 0)
                };

                possibleLists = possibleLists.OrderBy(x => Guid.NewGuid()).ToList();

                var mustHaveChoices = new List<ChoiceSetWithKey>();
                for (int i = 0; i < possibleLists.Count; i++)
                {
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, possibleLists[i].Item3, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);
                    mustHaveChoices.Add(new ChoiceSetWithKey(randomChoice, result, possibleLists[i].Item3));
                }

                mustHaveChoices = mustHaveChoices.OrderBy(x => x.Priority).ToList();

                // One or two wild cards here, because the upper bound is excluded.
                var numOfWildCard = rng.Next(1, 3);
                for (int i = 0; i < numOfWildCard; i++)
                {
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, 1, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);

                    var madeChoice = new ChoiceSetWithKey(randomChoice, result, 1);
                    if (madeChoice.Priority == 0)
                    {
                        mustHaveChoices.Insert(0, madeChoice);
                    }
                }

                // Only level 1 adds a mixed-pair clue in this branch; any other level returns the
                // plain set.
                if (randomiseLevel != 1)
                {
                    return mustHaveChoices.Take(6).OrderBy(x => Guid.NewGuid()).ToList();
                }

                // Every tuple here has flag 0, so this is the whole shuffled list of ten.
                var singlePossibleLists = possibleLists.Where(x => x.Item3 == 0).ToList();
                var pseudoChoices = new List<ChoiceSetWithKey>();
                // Walks down from the end in steps of two while i is at least Count - 4. With ten
                // tuples, i takes 10, 8 and 6, pairing the tuples at indices 9 and 8, 7 and 6,
                // then 5 and 4.
                for (int i = singlePossibleLists.Count; i > 1 && i >= singlePossibleLists.Count - 4; i -= 2)
                {
                    var pairIndex1 = i - 1;
                    var pairIndex2 = pairIndex1 - 1;

                    // Takes the first colour of each tuple, then the second of each. Tuples (1,3)
                    // and (0,4) give Blue, Red, Pink, Orange before shuffling, and colours repeat
                    // when the two tuples share an index.
                    var pseudoChoice = new List<Choice>()
                    {
                        GetColorByNo(singlePossibleLists[pairIndex1].Item1),
                        GetColorByNo(singlePossibleLists[pairIndex2].Item1),
                        GetColorByNo(singlePossibleLists[pairIndex1].Item2),
                        GetColorByNo(singlePossibleLists[pairIndex2].Item2)
                    };

                    pseudoChoice = Randomise(pseudoChoice);
                    MakeSureNotEqual(ref pseudoChoice, excluded);
                    var result = excluded.CompareCombination(pseudoChoice);
                    pseudoChoices.Add(new ChoiceSetWithKey(pseudoChoice, result, 99));
                }

                // Only the first mixed clue after the Priority sort is used; putting it at the
                // front makes sure Take(6) keeps it.
                mustHaveChoices.Insert(0, pseudoChoices.OrderBy(x => x.Priority).First());

                return mustHaveChoices.Take(6).OrderBy(x => Guid.NewGuid()).ToList();
            }
            else
            {
                // Fifteen tuples cover every pair of six colours; this branch takes any palette of
                // more than five colours.
                var possibleLists = new List<Tuple<int, int, int>>()
                {
                    new Tuple<int, int, int>(0, 1, 0),
                    new Tuple<int, int, int>(0, 2, 0),
                    new Tuple<int, int, int>(0, 3, 0),
                    new Tuple<int, int, int>(0, 4, 0),
                    new Tuple<int, int, int>(0, 5, 0),
                    new Tuple<int, int, int>(1, 2, 0),
                    new Tuple<int, int, int>(1, 3, 0),
                    new Tuple<int, int, int>(1, 4, 0),
                    new Tuple<int, int, int>(1, 5, 0),
                    new Tuple<int, int, int>(2, 3, 0),
                    new Tuple<int, int, int>(2, 4, 0),
                    new Tuple<int, int, int>(2, 5, 0),
                    new Tuple<int, int, int>(3, 4, 0),
                    new Tuple<int, int, int>(3, 5, 0),
                    new Tuple<int, int, int>(4, 5, 0)
                };

                possibleLists = possibleLists.OrderBy(x => Guid.NewGuid()).ToList();

                var mustHaveChoices = new List<ChoiceSetWithKey>();
                for (int i = 0; i < possibleLists.Count; i++)
                {
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, possibleLists[i].Item3, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);
                    mustHaveChoices.Add(new ChoiceSetWithKey(randomChoice, result, possibleLists[i].Item3));
                }

                mustHaveChoices = mustHaveChoices.OrderBy(x => x.Priority).ToList();

                // Zero or one wild card here, because the upper bound is excluded.
                var numOfWildCard = rng.Next(0, 2);
                for (int i = 0; i < numOfWildCard; i++)
                {
                    var randomChoice = GenerateSingleChoiceList(possibleLists[i].Item1, possibleLists[i].Item2, 1, rng);
                    randomChoice = Randomise(randomChoice);
                    MakeSureNotEqual(ref randomChoice, excluded);
                    var result = excluded.CompareCombination(randomChoice);

                    var madeChoice = new ChoiceSetWithKey(randomChoice, result, 1);
                    if (madeChoice.Priority == 0)
                    {
                        mustHaveChoices.Insert(0, madeChoice);
                    }
                }

                // Level 0 returns the plain set; levels 1, 2 and 3 add one, two or three mixed
                // clues at the front.
                if (randomiseLevel == 0)
                {
                    return mustHaveChoices.Take(6).OrderBy(x => Guid.NewGuid()).ToList();
                }

                var singlePossibleLists = possibleLists.Where(x => x.Item3 == 0).ToList();
                var pseudoChoices = new List<ChoiceSetWithKey>();

                // Sets how far the loop below pairs off tuples. With fifteen tuples, 4 gives i =
                // 15, 13, 11 (three mixed clues), 8 adds 9 and 7 (five), and 12 adds 5 and 3
                // (seven). Levels other than 2 and 3 keep 4.
                var rangeOfVariation = 4;
                if (randomiseLevel == 2)
                {
                    rangeOfVariation = 8;
                }else if(randomiseLevel == 3)
                {
                    rangeOfVariation = 12;
                }

                // The i > 1 check keeps pairIndex2 at index 0 or above.
                for (int i = singlePossibleLists.Count; i > 1 && i >= singlePossibleLists.Count - rangeOfVariation; i -= 2)
                {
                    var pairIndex1 = i - 1;
                    var pairIndex2 = pairIndex1 - 1;

                    var pseudoChoice = new List<Choice>()
                    {
                        GetColorByNo(singlePossibleLists[pairIndex1].Item1),
                        GetColorByNo(singlePossibleLists[pairIndex2].Item1),
                        GetColorByNo(singlePossibleLists[pairIndex1].Item2),
                        GetColorByNo(singlePossibleLists[pairIndex2].Item2)
                    };

                    pseudoChoice = Randomise(pseudoChoice);
                    MakeSureNotEqual(ref pseudoChoice, excluded);
                    var result = excluded.CompareCombination(pseudoChoice);
                    pseudoChoices.Add(new ChoiceSetWithKey(pseudoChoice, result, 99));
                }
                // A stable sort, so the inserts below take the lowest-Priority mixed clues first.
                // Level 2 has five clues and level 3 has seven, so ElementAt(1) and ElementAt(2)
                // always find an element.
                pseudoChoices = pseudoChoices.OrderBy(x => x.Priority).ToList();

                // A level above 3 builds the mixed clues but inserts none of them.
                if(randomiseLevel == 1)
                {
                    mustHaveChoices.Insert(0, pseudoChoices.First());
                }else if(randomiseLevel == 2)
                {
                    mustHaveChoices.Insert(0, pseudoChoices.First());
                    mustHaveChoices.Insert(0, pseudoChoices.ElementAt(1));

                }else if(randomiseLevel == 3)
                {
                    mustHaveChoices.Insert(0, pseudoChoices.First());
                    mustHaveChoices.Insert(0, pseudoChoices.ElementAt(1));
                    mustHaveChoices.Insert(0, pseudoChoices.ElementAt(2));
                }

                // Inserted mixed and wild-card clues lead the list, at most four of them, so
                // Take(6) keeps them all and fills the rest from the sorted base clues before the
                // final shuffle.
                return mustHaveChoices.Take(6).OrderBy(x => Guid.NewGuid()).ToList();
            }
        }

        /// <summary>
        /// Lists the orderings of two values placed twice each in four slots; choosing the two
        /// slots for first gives C(4,2) = 6, and all six appear.
        /// </summary>
        private List<Tuple<int, int, int, int>> GetListRandom(int first, int second)
        {
            var combinations = new List<Tuple<int, int, int, int>>();
            combinations.Add(new Tuple<int, int, int, int>(first, first, second, second));
            combinations.Add(new Tuple<int, int, int, int>(first, second, first, second));
            combinations.Add(new Tuple<int, int, int, int>(first, second, second, first));
            combinations.Add(new Tuple<int, int, int, int>(second, second, first, first));
            combinations.Add(new Tuple<int, int, int, int>(second, first, second, first));
            combinations.Add(new Tuple<int, int, int, int>(second, first, first, second));

            return combinations;
        }

        /// <summary>
        /// Pattern 0 gives color1, color1, color2, color2. Any other pattern flips a coin between
        /// three color1 plus one color2 and one color1 plus three color2. The order is fixed here
        /// and shuffled later by Randomise.
        /// </summary>
        private List<Choice> GenerateSingleChoiceList(int color1, int color2, int pattern, Random rng)
        {
            if (pattern == 0)
            {
                return new List<Choice>() { GetColorByNo(color1), GetColorByNo(color1), GetColorByNo(color2), GetColorByNo(color2) };
            }
            else
            {
                if (rng.Next(0, 2) == 0)
                {
                    return new List<Choice>() { GetColorByNo(color1), GetColorByNo(color1), GetColorByNo(color1), GetColorByNo(color2) };
                }
                else
                {
                    return new List<Choice>() { GetColorByNo(color1), GetColorByNo(color2), GetColorByNo(color2), GetColorByNo(color2) };
                }
            }
        }

        /// <summary>
        /// Returns a new list shuffled by random Guid keys and leaves the input list unchanged.
        /// </summary>
        private List<Choice> Randomise(List<Choice> choices)
        {
            return choices.OrderBy(x => Guid.NewGuid()).ToList();
        }

        /// <summary>
        /// When excluded reports itself equal to the list, rotates the list one place. Every list
        /// passed in here holds at least two different colours. A one-step rotation of four items
        /// reproduces the sequence only when all four match, so the rotated order differs from the
        /// original.
        /// </summary>
        private void MakeSureNotEqual(ref List<Choice> choices, ChoiceCombination excluded)
        {
            if (excluded.Equals(choices))
            {
                MoveFirstToLast(ref choices);
            }
        }

        /// <summary>
        /// Rotates in place: A, B, C, D becomes B, C, D, A.
        /// </summary>
        private void MoveFirstToLast(ref List<Choice> choices)
        {
            var first = choices.First();
            choices.RemoveAt(0);
            choices.Add(first);
        }

        /// <summary>
        /// Maps indices 0 to 5 to a fixed colour, building a new Choice on each call with the index
        /// as its ID. Any other index gives null, which AddChoice treats as the end of the palette.
        /// Because the method is virtual, a subclass can supply another mapping, and every
        /// generator here will use it.
        /// </summary>
        public virtual Choice GetColorByNo(int num)
        {
            if (num == 0) { return new Choice(num, "Red", "Red", Resource.Color.red1.ToString()); }
            if (num == 1) { return new Choice(num, "Blue", "Blue", Resource.Color.blue1.ToString()); }
            if (num == 2) { return new Choice(num, "Green", "Green", Resource.Color.green1.ToString()); }
            if (num == 3) { return new Choice(num, "Pink", "Pink", Resource.Color.pink1.ToString()); }
            if (num == 4) { return new Choice(num, "Orange", "Orange", Resource.Color.orange1.ToString()); }
            if (num == 5) { return new Choice(num, "Turqoise", "Turqoise", Resource.Color.turqoise1.ToString()); }
            return null;
        }
    }
}
