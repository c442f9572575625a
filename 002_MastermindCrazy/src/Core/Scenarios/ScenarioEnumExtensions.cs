/*
 * Maps each challenge to a short message-bar line, and the two added-choice challenges name the
 * palette's kind from the icon set.
 */
namespace MasterMindCrazy.Core.Scenarios
{
    public static class ScenarioEnumExtensions
    {
        /// <summary>The message-bar line when a challenge starts, naming colours or animals by the icon set.</summary>
        public static string ToFriendlyString(this ScenarioEnum s, IconSet iconSet)
        {
            // Any icon set other than animal reads as a colour.
            string choice = iconSet == IconSet.animal ? "animal" : "color";
            switch (s)
            {
                case ScenarioEnum.ReducedTime:
                    return "Challenge: less time!";
                case ScenarioEnum.ReducedLives:
                    return "Challenge: one guess less!";
                case ScenarioEnum.AddedOneChoice:
                    return "Challenge: one more " + choice + "!";
                case ScenarioEnum.AddedOneChoice2:
                    return "Challenge: yet another " + choice + "!";
            }
            // Reached only by a value outside the four named challenges, and it falls back to the
            // enum's name.
            return s.ToString();
        }
    }
}
