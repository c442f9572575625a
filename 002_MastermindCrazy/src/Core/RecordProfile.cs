/*
 * Holds one high-score entry: a name and score that can be changed later, and a record date fixed
 * at construction.
 */
using System;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// One high-score entry.
    /// </summary>
    public class RecordProfile
    {
        public RecordProfile(string name, int score, DateTime recordDate)
        {
            Name = name;
            Score = score;
            RecordDate = recordDate;
        }

        public string Name { get; set; }
        public int Score { get; set; }
        public DateTime RecordDate { get; }
    }
}
