using System;

namespace MasterMindCrazy
{
    /// <summary>
    /// What the current game does when a round ends; the returned action runs after the secret
    /// is shown.
    /// </summary>
    public delegate Action ProceedAfterGameFinished(bool isWin, string gameOverMsg);
}
