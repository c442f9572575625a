using System.ComponentModel;

namespace MasterMindCrazy.Core.Scenarios
{
    /// <summary>
    /// The challenges a round can bring. The description is the challenge dialog's text;
    /// ReducedTime's {0} is the new time in seconds.
    /// </summary>
    public enum ScenarioEnum
    {
        [Description("From this round on you have only {0} seconds to find the secret.")]
        ReducedTime,
        [Description("From this round on you have one guess less.")]
        ReducedLives,
        [Description("One more choice joins the palette from this round on.")]
        AddedOneChoice,
        [Description("Yet another choice joins the palette from this round on.")]
        AddedOneChoice2
    }
}
