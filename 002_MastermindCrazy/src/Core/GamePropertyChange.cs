namespace MasterMindCrazy.Core
{
    /// <summary>
    /// A change staged for the coming round, applied by Game.HandleScenario.
    /// </summary>
    public class GamePropertyChange
    {
        /// <summary>Seconds added to GameTime (negative for less time).</summary>
        public int GameTimeChange { get; set; }
    }
}
