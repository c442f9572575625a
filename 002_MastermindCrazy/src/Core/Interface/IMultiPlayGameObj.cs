using System.Collections.Generic;

namespace MasterMindCrazy.Core.Interface
{
    /// <summary>
    /// What both devices of a two-player game share: the round's hint rows and the players
    /// (Players[0] the client, Players[1] the host).
    /// </summary>
    public interface IMultiPlayGameObj
    {
        List<ChoiceSetWithKey> Random4Guess { get; }
        List<Player> Players { get; }
    }
}
