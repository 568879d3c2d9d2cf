// Stand-in for android.os.Looper and android.os.Handler: one UI thread with a queue of timed
// posts and a SynchronizationContext, so RunOnUiThread, Handler.Post(Delayed), View.Post and
// await continuations come back to it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        static readonly object mainLock = new object();
        static Looper main;
        [ThreadStatic] static Looper current;

        readonly object gate = new object();
        readonly SortedDictionary<(long due, long seq), Action> queue = new SortedDictionary<(long, long), Action>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Thread thread;
        long seq;

        Looper(string name)
        {
            thread = new Thread(Loop) { IsBackground = true, Name = name };
            thread.Start();
        }

        /// <summary>The UI thread's looper, started on first use.</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (mainLock)
                    return main ?? (main = new Looper("main"));
            }
        }

        /// <summary>The looper of the calling thread, or null when it has none.</summary>
        public static Looper MyLooper()
        {
            return current;
        }

        /// <summary>True on this looper's own thread.</summary>
        public bool IsCurrentThread
        {
            get { return System.Threading.Thread.CurrentThread == thread; }
        }

        /// <summary>Milliseconds since this looper started (the clock delayed posts are timed by).</summary>
        public long UptimeMillis
        {
            get { return clock.ElapsedMilliseconds; }
        }

        internal void Enqueue(Action action, long delayMillis)
        {
            lock (gate)
            {
                queue.Add((clock.ElapsedMilliseconds + Math.Max(0, delayMillis), seq++), action);
                Monitor.PulseAll(gate);
            }
        }

        internal void Remove(Action action)
        {
            lock (gate)
            {
                foreach (var key in new List<(long, long)>(queue.Keys))
                    if (action == null || queue[key] == action)
                        queue.Remove(key);
            }
        }

        /// <summary>Runs the action on this looper and waits for it (at once when already on it).</summary>
        public void Send(Action action)
        {
            if (IsCurrentThread)
            {
                action();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Enqueue(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, 0);
                done.Wait();
            }
            if (error != null)
                throw new AggregateException(error);
        }

        /// <summary>Waits until nothing is due now (delayed posts still pending are left queued).</summary>
        public void WaitIdle()
        {
            Send(() => { });
        }

        void Loop()
        {
            current = this;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            Android.Headless.Device.AppWork.Value = true;
            while (true)
            {
                Action next = null;
                lock (gate)
                {
                    while (next == null)
                    {
                        if (queue.Count == 0)
                        {
                            Monitor.Wait(gate);
                            continue;
                        }
                        var first = default((long due, long seq));
                        foreach (var key in queue.Keys) { first = key; break; }
                        var wait = first.due - clock.ElapsedMilliseconds;
                        if (wait > 0)
                        {
                            Monitor.Wait(gate, TimeSpan.FromMilliseconds(wait));
                            continue;
                        }
                        next = queue[first];
                        queue.Remove(first);
                    }
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    // As in Xamarin.Android, the app's handlers hear it first; unhandled, it
                    // would end the app: it is recorded and the loop goes on.
                    if (Android.Runtime.AndroidEnvironment.RaiseUnhandled(e))
                        continue;
                    lock (Android.Headless.Device.Crashes)
                        Android.Headless.Device.Crashes.Add(e);
                    Console.Error.WriteLine("UI thread: " + e);
                }
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper)
            {
                this.looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                looper.Enqueue(() => d(state), 0);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                looper.Send(() => d(state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }

    public partial class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        /// <summary>A handler on the calling thread's looper (the UI looper for threads without one).</summary>
        public Handler()
            : this(Looper.MyLooper() ?? Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public Handler(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            looper = Looper.MainLooper;
        }

        public Looper Looper
        {
            get { return looper; }
        }

        public bool Post(Action action)
        {
            looper.Enqueue(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.Enqueue(action, delayMillis);
            return true;
        }

        public void RemoveCallbacks(Action action)
        {
            looper.Remove(action);
        }

        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            looper.Remove(null);
        }
    }
}
