/*
 * Two Handler-based timers that reschedule themselves by posting a message to their own looper and
 * hand the text to show to a TextView through the UI thread. TimerHandler2 cycles a single digit
 * every 30 ms until cancelled. TimerHandler counts down from a total time against a fixed deadline
 * and shows seconds and tenths every 100 ms. It also reports each new whole second on the thread
 * pool and calls GameTimeFinished when time runs out. Start sends the first message, and each
 * handled message schedules the next.
 */
using Android.Content.Res;
using Android.OS;
using Android.Widget;
using MastermindCrazy.AndroidHelper;
using System;
using System.Threading;

namespace MasterMindCrazy.Timer
{
    public class TimerHandler2 : Handler
    {
        private const int MSG = 1;

        private int _fastime;

        public bool Cancelled { get; set; }
        public bool ResetZero { get; set; }

        private int interval = 30;

        TextView tvTime;
        MainActivity _ma;

        public TimerHandler2(TextView tv, MainActivity ma, Looper looper) : base(looper)
        {
            tvTime = tv;
            _ma = ma;
        }

        public override void HandleMessage(Message message)
        {
            if (Cancelled)
            {
                if (ResetZero)
                {
                    _ma.RunOnUiThread(new CountDownRunnable(tvTime, "0"));
                }
                return;
            }
           
            // Adding 7 below 3 and subtracting 3 otherwise steps through 7, 4, 1, 8, 5, 2, 9, 6,
            // 3, 0 and repeats. Each digit therefore shows once every ten messages.
            if(_fastime < 3)
            {
                _fastime += 7;
            } else
            {
                _fastime -= 3;
            }

            _ma.RunOnUiThread(new CountDownRunnable(tvTime, String.Format("{0}", _fastime)));                        
            SendMessageDelayed(ObtainMessage(MSG), interval);
        }

        public TimerHandler2 Start()
        {
            _fastime = 0;
            Cancelled = false;
            ResetZero = false;
            SendMessage(ObtainMessage(MSG));
            return this;
        }

        /// <summary>
        /// Only sets flags. A message already queued still arrives, sees Cancelled, writes "0" if
        /// resetZero was given, and stops rescheduling.
        /// </summary>
        public void Cancel(bool resetZero = false)
        {
            ResetZero = resetZero;
            Cancelled = true;
        }
    }

    public class TimerHandler : Handler
    {
        private const int MSG = 1;

        long mMillisInFuture, mStopTimeInFuture;
        public long MillisLeft;

        public bool Cancelled { get; set; }

        private int interval = 100;

        TextView tvTime;
        MainActivity _ma;

        /// <summary>
        /// The second last reported to ProcessTimerSecond. Start does not reset it.
        /// </summary>
        long currentSecond;

        public TimerHandler(TextView tv, MainActivity ma, Looper looper) : base(looper)
        {
            tvTime = tv;
            _ma = ma;
        }

        public override void HandleMessage(Message message)
        {
            if (Cancelled)
            {
                return;
            }
            // Remaining time comes from the fixed deadline rather than from counting ticks, so
            // late messages do not make the clock drift.
            MillisLeft = mStopTimeInFuture - SystemClock.ElapsedRealtime();

            if (MillisLeft <= 0)
            {
                _ma.RunOnUiThread(() => { _ma.GameTimeFinished(); });
                return;
            }

            // With under one interval left, one final message is scheduled for exactly the
            // remainder, and handling it reaches the finish branch.
            if (MillisLeft < interval)
            {
                SendMessageDelayed(ObtainMessage(MSG), MillisLeft);
                return;
            }

            var lastTickStart = SystemClock.ElapsedRealtime();
            var leftSecond = MillisLeft / 1000;


            // Shows whole seconds, at least two digits wide, and the tenths digit. For 12345 ms
            // left this gives 12 and 123 % 10 = 3, so "12:3".
            _ma.RunOnUiThread(new CountDownRunnable(tvTime, String.Format("{0:D2}:{1}", leftSecond, (int)(MillisLeft / 100) % 10)));

            if(leftSecond != currentSecond)
            {
                currentSecond = leftSecond;
                // Runs on the thread pool once per whole second, with the second this tick
                // computed.
                ThreadPool.QueueUserWorkItem(new WaitCallback((o) => { _ma.ProcessTimerSecond(leftSecond); }));
            }

            // Subtracts the time this tick took. If the tick took longer than an interval, whole
            // intervals are added until the delay is not negative: 250 ms of work gives -150, then
            // -50, then 50.
            long delay = lastTickStart + interval - SystemClock.ElapsedRealtime();

            while (delay < 0)
            {
                delay += interval;
            }


            SendMessageDelayed(ObtainMessage(MSG), delay);

        }

        public TimerHandler Start(long totaltime)
        {
            // A total of zero or less schedules nothing, so GameTimeFinished is never called for
            // it.
            if (totaltime <= 0)
            {
                return this;
            }
            mMillisInFuture = totaltime;
            MillisLeft = mMillisInFuture;
            mStopTimeInFuture = SystemClock.ElapsedRealtime() + mMillisInFuture;
            Cancelled = false;
            SendMessage(ObtainMessage(MSG));
            return this;
        }

        public void Cancel()
        {
            Cancelled = true;
            // Removing the pending message as well as setting the flag stops the countdown at
            // once.
            RemoveMessages(MSG);
        }
    }
}
