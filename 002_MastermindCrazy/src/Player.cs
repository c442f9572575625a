namespace MasterMindCrazy
{
    /// <summary>
    /// One side of a two-player game: its name and the rounds it has won.
    /// </summary>
    public class Player
    {
        public Player(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public int Score { get; set; }
    }
}
