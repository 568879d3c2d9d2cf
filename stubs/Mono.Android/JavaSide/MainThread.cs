// Stand-in for the way the Java services (Amazon purchasing, Tapjoy) answer the app: later, one
// answer after the other, on the app's main thread. The answer goes to the SynchronizationContext
// the request was made on (the device's UI thread); without one, to a queue that runs the answers
// one at a time in order.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace JavaSide
{
    public static class MainThread
    {
        static readonly object sync = new object();
        static Task last = Task.CompletedTask;

        /// <summary>Runs the action later, after everything posted before it.</summary>
        public static void Post(Action action)
        {
            var context = SynchronizationContext.Current;
            if (context != null)
            {
                context.Post(_ => Run(action), null);
                return;
            }
            lock (sync)
                last = last.ContinueWith(_ => Run(action), TaskScheduler.Default);
        }

        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                // On a phone an exception here goes to the app's handlers and, unhandled, ends the
                // app; here it is reported and the queue goes on.
                if (!Android.Runtime.AndroidEnvironment.RaiseUnhandled(e))
                    Console.Error.WriteLine("Java main thread: " + e);
            }
        }
    }
}
