/*
 * Declares the event timer's tick and finish handler signatures.
 */
namespace MasterMindCrazy.Timer
{
    public delegate void EventTimerOnTickEventHandler(object sender, EventTimerOnTickEventArgs e);

    public delegate void EventTimerOnFinishEventHandler(object sender, EventTimerOnFinishEventArgs e);
}
