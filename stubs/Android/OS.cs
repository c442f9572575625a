// Stand-in for Android.OS: bundles, and loopers/handlers/timers as real threads with their own queues on the real clock.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public interface IBinder { }

    public interface IParcelable { }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        T Get<T>(string key, T defaultValue) => _values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public long GetLong(string key, long defaultValue = 0) => Get(key, defaultValue);
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key, defaultValue);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public void PutInt(string key, int value) { _values[key] = value; }
        public void PutLong(string key, long value) { _values[key] = value; }
        public void PutBoolean(string key, bool value) { _values[key] = value; }
        public void PutString(string key, string value) { _values[key] = value; }
    }

    public static class SystemClock
    {
        public static long ElapsedRealtime() => Environment.TickCount64;
    }

    public class Message : Java.Lang.Object
    {
        public int What { get; set; }
        internal Handler Target { get; set; }
        internal Action Callback;
        internal long When;
    }

    /// <summary>A message queue run by one thread; work is ordered by due time (real clock) then by posting order.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper current;
        static readonly List<Looper> live = new List<Looper>();
        readonly List<Message> _queue = new List<Message>();
        bool _quit;

        public static Looper MainLooper { get; internal set; }
        public static Looper MyLooper() => current;
        public bool IsCurrentThread => current == this;

        internal static Looper Prepare()
        {
            // Android throws when the thread already has a looper, while this stub replaces it
            // with a new one.
            current = new Looper();
            lock (live) live.Add(current);
            return current;
        }

        /// <summary>Quits every looper, the UI one included (the next phone starts clean).</summary>
        internal static void QuitAll()
        {
            List<Looper> all;
            lock (live) all = new List<Looper>(live);
            foreach (var l in all) l.Quit();
        }

        internal bool Enqueue(Message m, long delayMillis)
        {
            lock (_queue)
            {
                if (_quit) return false;
                m.When = SystemClock.ElapsedRealtime() + Math.Max(0, delayMillis);
                int i = _queue.Count;
                while (i > 0 && _queue[i - 1].When > m.When) i--;
                _queue.Insert(i, m);
                Monitor.PulseAll(_queue);
                return true;
            }
        }

        /// <summary>Runs the work at once on this looper's thread, else posts it there.</summary>
        internal void RunOrPost(Action a)
        {
            if (IsCurrentThread) a();
            else new Handler(this).Post(a);
        }

        internal void Remove(Predicate<Message> match)
        {
            lock (_queue) _queue.RemoveAll(match);
        }

        /// <summary>Runs the queue on the calling thread until Quit.</summary>
        internal void Loop()
        {
            while (true)
            {
                Message m;
                lock (_queue)
                {
                    while (true)
                    {
                        if (_quit) return;
                        if (_queue.Count > 0)
                        {
                            long wait = _queue[0].When - SystemClock.ElapsedRealtime();
                            if (wait <= 0) break;
                            Monitor.Wait(_queue, (int)Math.Min(wait, int.MaxValue));
                        }
                        else Monitor.Wait(_queue);
                    }
                    m = _queue[0];
                    _queue.RemoveAt(0);
                }
                // In Android, an exception thrown by a message ends the loop and crashes the
                // thread. This stub reports it through AndroidEnvironment.Raise and goes on with
                // the next message.
                try
                {
                    if (m.Target != null) m.Target.DispatchMessage(m);
                    else m.Callback?.Invoke();
                }
                catch (Exception e) { Android.Runtime.AndroidEnvironment.Raise(e); }
            }
        }

        public void Quit()
        {
            lock (_queue) { _quit = true; _queue.Clear(); Monitor.PulseAll(_queue); }
            lock (live) live.Remove(this);
        }

        internal bool HasQuit { get { lock (_queue) return _quit; } }
    }

    public class Handler : Java.Lang.Object
    {
        /// <summary>
        /// Android's parameterless Handler throws on a thread that has no looper. This stub falls
        /// back to the main looper instead.
        /// </summary>
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }
        public Handler(Looper looper) { Looper = looper; }

        public Looper Looper { get; }

        public virtual void HandleMessage(Message msg) { }

        public virtual void DispatchMessage(Message msg)
        {
            if (msg.Callback != null) msg.Callback();
            else HandleMessage(msg);
        }

        public bool Post(Action action) => PostDelayed(action, 0);
        public bool PostDelayed(Action action, long delayMillis) => Looper.Enqueue(new Message { Target = this, Callback = action }, delayMillis);

        public Message ObtainMessage(int what) => new Message { What = what, Target = this };

        public bool SendMessage(Message msg) => SendMessageDelayed(msg, 0);

        public bool SendMessageDelayed(Message msg, long delayMillis)
        {
            msg.Target = this;
            return Looper.Enqueue(msg, delayMillis);
        }

        public void RemoveMessages(int what) { Looper.Remove(m => m.Target == this && m.Callback == null && m.What == what); }
    }

    public class HandlerThread : Java.Lang.Thread
    {
        readonly string _name;
        readonly ManualResetEventSlim _ready = new ManualResetEventSlim();
        Looper _looper;

        public HandlerThread(string name) { _name = name; }

        public void Start()
        {
            var t = new System.Threading.Thread(() =>
            {
                _looper = Looper.Prepare();
                _ready.Set();
                _looper.Loop();
            }) { IsBackground = true, Name = _name };
            t.Start();
        }

        /// <summary>
        /// Android returns null when the thread was never started. This getter waits until Start's
        /// thread has prepared its looper, so it blocks when called before Start.
        /// </summary>
        public Looper Looper { get { _ready.Wait(); return _looper; } }

        public bool Quit()
        {
            if (!_ready.IsSet) return false;
            _looper.Quit();
            return true;
        }
    }

    /// <summary>Ticks on the looper of the thread that started it (else the main looper), on the real clock.</summary>
    public abstract class CountDownTimer : Java.Lang.Object
    {
        readonly long _millisInFuture, _interval;
        readonly Handler _handler;
        long _stopAt;
        int _generation;
        bool _cancelled = true;

        protected CountDownTimer(long millisInFuture, long countDownInterval)
        {
            _millisInFuture = millisInFuture;
            _interval = countDownInterval;
            _handler = new Handler();
        }

        public abstract void OnTick(long millisUntilFinished);
        public abstract void OnFinish();

        public CountDownTimer Start()
        {
            lock (this)
            {
                _cancelled = false;
                int gen = ++_generation;
                // Android calls OnFinish at once, inside Start, when millisInFuture is not
                // positive. This stub posts it to the handler instead.
                if (_millisInFuture <= 0) { _handler.Post(() => { if (Live(gen)) OnFinish(); }); return this; }
                _stopAt = SystemClock.ElapsedRealtime() + _millisInFuture;
                _handler.Post(() => Step(gen));
            }
            return this;
        }

        bool Live(int gen) { lock (this) return !_cancelled && gen == _generation; }

        void Step(int gen)
        {
            if (!Live(gen)) return;
            long left = _stopAt - SystemClock.ElapsedRealtime();
            if (left <= 0)
            {
                lock (this) _cancelled = true;
                OnFinish();
                return;
            }
            long start = SystemClock.ElapsedRealtime();
            OnTick(left);
            if (!Live(gen)) return;
            long spent = SystemClock.ElapsedRealtime() - start;
            long delay = left < _interval ? left - spent : _interval - spent;
            while (delay < 0) delay += _interval;
            _handler.PostDelayed(() => Step(gen), delay);
        }

        public void Cancel()
        {
            lock (this) { _cancelled = true; _generation++; }
        }
    }
}
