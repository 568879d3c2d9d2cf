using System.Runtime.CompilerServices;
using System.Threading;

namespace Alvonix.Tests
{
    /// <summary>
    /// The test process runs many of the app's jobs side by side, and the app and the stand-ins
    /// block pool threads while they wait (.Result on engine start-up, synchronous web requests,
    /// the server's espeak-ng/lame runs). With the pool's default minimum (one thread a core) the
    /// queued work of one test then waits seconds for another's to finish; the pool starts with
    /// enough threads for all of them instead.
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
        }
    }
}
