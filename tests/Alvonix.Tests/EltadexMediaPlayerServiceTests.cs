/*
 * Runs BaseMediaPlayerService on real WAV files written to temporary storage and records every
 * media event it raises. Start creates the service on the main looper and sets its source. Events
 * arrive from the player's own threads, so they are added and copied under a lock on the list, and
 * WaitFor polls for a given status. The tests check the status order, duration and progress, an
 * error for a missing file, and that a ringing call pauses playback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Telephony;
using Eltadex.Xamarin.Services.MediaPlayer;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>The base media player service on the device's clock-driven player.</summary>
    [Collection("Device screens")]
    public class EltadexMediaPlayerServiceTests
    {
        class PlayerService : BaseMediaPlayerService
        {
            /// <summary>
            /// Both abstract members return null, so the base service can be built directly.
            /// </summary>
            public override IBinder OnBind(Intent intent) { return null; }
            public override BasePlayerDetails BaseDetails { get { return null; } }
        }

        /// <summary>A silent 16-bit mono WAV of the given length.</summary>
        static string WriteWav(int milliseconds)
        {
            var path = Path.Combine(Path.GetTempPath(), "page-" + Guid.NewGuid().ToString("N") + ".wav");
            // 8000 samples a second at 2 bytes each: 600 ms gives 8000 * 2 * 600 / 1000 = 9600
            // data bytes.
            int rate = 8000, dataSize = rate * 2 * milliseconds / 1000;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size is 36 plus the data size. The 36 bytes are the "WAVE" tag (4), the
                // fmt chunk (8 + 16) and the data chunk header (8).
                w.Write("RIFF".ToCharArray()); w.Write(36 + dataSize); w.Write("WAVE".ToCharArray());
                // The fmt chunk is 16 bytes long: format 1 (PCM) and 1 channel, then the sample
                // rate, a byte rate of rate * 2, a block align of 2 and 16 bits per sample.
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)1);
                w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(dataSize); w.Write(new byte[dataSize]);
            }
            return path;
        }

        static (PlayerService service, List<BasePlayerDetails> events) Start(string source)
        {
            var service = new PlayerService();
            var events = new List<BasePlayerDetails>();
            service.OnMediaEvent += (s, e) => { lock (events) events.Add(e); };
            // OnCreate runs on the main looper, the thread Android uses for service lifecycle
            // calls. SetDataSource then runs on the test thread.
            Looper.MainLooper.Send(() => service.OnCreate());
            service.SetDataSource(source);
            return (service, events);
        }

        /// <summary>The events so far (the player adds to the list from its own threads).</summary>
        static List<BasePlayerDetails> Copy(List<BasePlayerDetails> events)
        {
            lock (events)
                return events.ToList();
        }

        static void WaitFor(List<BasePlayerDetails> events, BasePlayerDetails.PlayerStatus status)
        {
            // Polls up to 100 times, 50 ms apart (about 5 seconds), before the final assertion
            // reports a failure.
            for (int i = 0; i < 100 && !Copy(events).Any(e => e.Status == status); i++)
                Thread.Sleep(50);
            Assert.Contains(Copy(events), e => e.Status == status);
        }

        [Fact]
        public void APagePreparesPlaysWithProgressAndFinishes()
        {
            var (service, events) = Start(WriteWav(600));
            WaitFor(events, BasePlayerDetails.PlayerStatus.Prepared);
            // The Prepared event reports the duration in milliseconds, matching the 600 ms file.
            Assert.Equal(600, events.Last().Duration);

            Looper.MainLooper.Send(() => service.Play());
            WaitFor(events, BasePlayerDetails.PlayerStatus.Finished);

            // Distinct keeps the first-occurrence order, so the first status seen must be
            // Preparing.
            var statuses = Copy(events).Select(e => e.Status).Distinct().ToList();
            Assert.Equal(BasePlayerDetails.PlayerStatus.Preparing, statuses.First());
            Assert.Contains(BasePlayerDetails.PlayerStatus.Playing, statuses);
            Assert.Equal(100, events.Last().PercentCompleted);
            Looper.MainLooper.Send(() => service.OnDestroy());
        }

        [Fact]
        public void AMissingFileIsReportedAsAnErrorWhilePreparing()
        {
            var (service, events) = Start("/nowhere/page.mp3");

            WaitFor(events, BasePlayerDetails.PlayerStatus.Error);
            Assert.False(service.IsPlaying);
        }

        [Fact]
        public void ACallPausesPlayback()
        {
            var (service, events) = Start(WriteWav(5000));
            WaitFor(events, BasePlayerDetails.PlayerStatus.Prepared);
            Looper.MainLooper.Send(() => service.Play());
            Assert.True(service.IsPlaying);

            var phone = (TelephonyManager)Android.App.Application.Context.GetSystemService(Context.TelephonyService);
            // Reports a ringing call through the device's TelephonyManager. WaitIdle lets that
            // change reach the service before IsPlaying is checked.
            phone.SetCallState(CallState.Ringing, "100");
            Looper.MainLooper.WaitIdle();

            Assert.False(service.IsPlaying);
            // Sets the call state back to idle so later tests start without a call.
            phone.SetCallState(CallState.Idle, null);
            Looper.MainLooper.Send(() => service.OnDestroy());
        }
    }
}
