/*
 * Wraps Android's CountDownTimer so that ticks and completion raise C# events instead of needing a
 * subclass for each use. Each tick passes the milliseconds still remaining. A tick or finish with
 * no subscribers does nothing.
 */
using Android.OS;

namespace MasterMindCrazy.Timer
{
    public class EventTimerOnTickEventArgs
    {
        public long _milisRemained { get; set; }

        public EventTimerOnTickEventArgs(long millisRemained)
        {
            this._milisRemained = millisRemained;
        }
    }

    public class EventTimerOnFinishEventArgs
    {
        public EventTimerOnFinishEventArgs()
        {
        }
    }

    /// <summary>
    /// Total time and tick interval are in milliseconds and are passed unchanged to CountDownTimer.
    /// </summary>
    public class EventTimer : CountDownTimer
    {
        public event EventTimerOnTickEventHandler OnTicked;
        public event EventTimerOnFinishEventHandler OnFinished;

        public EventTimer(long totaltime, long interval) : base(totaltime, interval)
        {


        }

        public override void OnTick(long millisUntilFinished)
        {
            if (OnTicked != null)
            {
                OnTicked(this, new EventTimerOnTickEventArgs(millisUntilFinished));
            }
        }

        public override void OnFinish()
        {
            if (OnFinished != null)
            {
                OnFinished(this, new EventTimerOnFinishEventArgs());
            }
        }

    }
}
