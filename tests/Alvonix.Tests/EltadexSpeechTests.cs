/*
 * Drives the TextToSpeech wrapper on the device's engine. Start waits up to 30 seconds for the
 * init callback and checks IsAvailable. Listen subscribes before playback, gathers events under a
 * lock and sets a reset event when the chosen event type arrives. The tests cover the events
 * raised per sentence, how text is cut into sentences, and Pause raising Stopped instead of
 * Completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Eltadex.Xamarin.Objects.TTS;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>The TTS wrapper on the device's espeak-ng engine, heard through the names the player service reads.</summary>
    [Collection("Device screens")]
    public class EltadexSpeechTests
    {
        static TextToSpeech Start()
        {
            using (var ready = new ManualResetEventSlim())
            {
                // The init callback only sets the event, and the test thread waits on it.
                var tts = new TextToSpeech(Android.App.Application.Context, t => ready.Set());
                Assert.True(ready.Wait(TimeSpan.FromSeconds(30)), "the engine did not initialise");
                Assert.True(tts.IsAvailable);
                return tts;
            }
        }

        static (List<SpeechEventArgs> events, ManualResetEventSlim done) Listen(TextToSpeech tts, TextToSpeech.SpeechEvent last)
        {
            var events = new List<SpeechEventArgs>();
            var done = new ManualResetEventSlim();
            tts.OnSpeechEvent += (s, e) =>
            {
                lock (events)
                    events.Add(e);
                if (e.Type == last)
                    done.Set();
            };
            return (events, done);
        }

        [Fact]
        public async System.Threading.Tasks.Task PlayingTextRaisesStartedPerSentenceAndCompleted()
        {
            var tts = Start();
            var (events, done) = Listen(tts, TextToSpeech.SpeechEvent.Completed);
            // SetTextAsync cuts the text into sentences, and "Hi. Bye." gives two.
            Assert.Equal(2, (await tts.SetTextAsync("Hi. Bye.")).Count);

            Assert.True(await tts.PlayAsync());
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "speech did not complete");

            var types = events.Select(e => e.Type).ToList();
            Assert.Equal(TextToSpeech.SpeechEvent.Started, types.First());
            // Only positions 0 and 1 are expected on BackPressed events, one for each sentence,
            // and the last event must be at position 1.
            Assert.Equal(new[] { 0, 1 }, events.Where(e => e.Type == TextToSpeech.SpeechEvent.BackPressed).Select(e => e.Position));
            Assert.Equal(1, events.Last().Position);
            tts.Dispose();
        }

        [Fact]
        public void TextIsCutAfterEachSentenceMark()
        {
            // Each piece keeps its mark and the space after it, and a closing piece with no mark
            // is kept whole.
            Assert.Equal(new[] { "Wait! ", "Go on? ", "Yes. ", "No" }, Utils.CutToSentences("Wait! Go on? Yes. No"));
        }

        [Fact]
        public async System.Threading.Tasks.Task PausingRaisesStoppedInsteadOfCompleted()
        {
            var tts = Start();
            var (events, stopped) = Listen(tts, TextToSpeech.SpeechEvent.Stopped);
            // The first sentence is long enough that Pause lands while it is still being spoken,
            // so the second is never reached.
            await tts.SetTextAsync("This is the first sentence, long enough to be stopped. This one is never spoken.");
            var started = new ManualResetEventSlim();
            // Added after Listen; it signals the first Started event, so Pause is called only once
            // speech has begun.
            tts.OnSpeechEvent += (s, e) => { if (e.Type == TextToSpeech.SpeechEvent.Started) started.Set(); };

            await tts.PlayAsync();
            Assert.True(started.Wait(TimeSpan.FromSeconds(30)));
            tts.Pause();

            Assert.True(stopped.Wait(TimeSpan.FromSeconds(30)), "no Stopped event");
            Assert.DoesNotContain(events, e => e.Type == TextToSpeech.SpeechEvent.Completed);
            tts.Dispose();
        }
    }
}
