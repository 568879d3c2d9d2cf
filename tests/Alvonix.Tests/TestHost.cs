using System.Runtime.CompilerServices;
using System.Threading;
using Android.OS;

namespace Alvonix.Tests
{
    /// <summary>
    /// The test process runs many of the app's jobs side by side, and the app and the stand-ins
    /// block pool threads while they wait (.Result on engine start-up, synchronous web requests,
    /// the server's espeak-ng/lame runs). With the pool's default minimum (one thread a core) the
    /// queued work of one test then waits seconds for another's to finish; the pool starts with
    /// enough threads for all of them instead. The UI thread's context counts the app's work in
    /// flight (<see cref="AppWork"/>).
    /// </summary>
    static class TestHost
    {
#pragma warning disable CA2255
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void Start()
        {
            ThreadPool.GetMinThreads(out var workers, out var io);
            ThreadPool.SetMinThreads(System.Math.Max(workers, 64), System.Math.Max(io, 64));
            // Posted, not sent: the UI thread runs it first, once this initializer has ended.
            new Handler(Looper.MainLooper).Post(() => SynchronizationContext.SetSynchronizationContext(new AppWork(SynchronizationContext.Current)));
        }
    }

    /// <summary>
    /// The UI thread's context as the tests see it: the device's own, which it wraps, and a count
    /// of the app's work in flight that started there (its async void methods, such as a screen's
    /// load from OnStart), so a test's screens can be left only once their work has finished.
    /// </summary>
    sealed class AppWork : SynchronizationContext
    {
        readonly SynchronizationContext device;
        static int pending;

        public AppWork(SynchronizationContext device)
        {
            this.device = device;
        }

        /// <summary>The app's async void methods started on the UI thread and not yet finished.</summary>
        public static int Pending => Volatile.Read(ref pending);

        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted() => Interlocked.Decrement(ref pending);

        public override void Post(SendOrPostCallback d, object state) => device.Post(d, state);

        public override void Send(SendOrPostCallback d, object state) => device.Send(d, state);

        public override SynchronizationContext CreateCopy() => this;
    }
}
