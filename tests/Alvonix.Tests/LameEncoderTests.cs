using System;
using System.IO;
using Eltadex.Xamarin.Android.LameEncoder;
using Xunit;

namespace Alvonix.Tests
{
    public class LameEncoderTests
    {
        /// <summary>One second of a 440 Hz tone, 16-bit, as a 44-byte-header WAV.</summary>
        static string WriteToneWav(int sampleRate, short channels = 1)
        {
            var path = Path.Combine(Path.GetTempPath(), "tone-" + Guid.NewGuid() + ".wav");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                int dataSize = sampleRate * 2 * channels;
                w.Write("RIFF".ToCharArray()); w.Write(36 + dataSize); w.Write("WAVE".ToCharArray());
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write(channels);
                w.Write(sampleRate); w.Write(sampleRate * 2 * channels); w.Write((short)(2 * channels)); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(dataSize);
                for (int i = 0; i < sampleRate * channels; i++)
                    w.Write((short)(Math.Sin(2 * Math.PI * 440 * (i / channels) / sampleRate) * 12000));
            }
            return path;
        }

        [Fact]
        public void WaveEncodesToMp3OfTheAskedBitrate()
        {
            var path = WriteToneWav(22050);
            var wave = new Wave();
            Assert.True(wave.Parse(path));
            Assert.Equal(22050, wave.LeftChannel.Length);

            byte[] mp3;
            using (var lame = Lame.InitLame())
                mp3 = lame.EncodeBytes(wave, 32);

            Assert.NotNull(mp3);
            // An MPEG audio frame starts with eleven set bits.
            Assert.Equal(0xFF, mp3[0]);
            Assert.Equal(0xE0, mp3[1] & 0xE0);
            // One second at 32 kbit/s is 4000 bytes, give or take the padding frames.
            Assert.InRange(mp3.Length, 3000, 6000);
            File.Delete(path);
        }

        [Fact]
        public void StereoWaveEncodesToStereoMp3()
        {
            var path = WriteToneWav(22050, 2);
            var wave = new Wave();
            Assert.True(wave.Parse(path));

            byte[] mp3;
            using (var lame = Lame.InitLame())
                mp3 = lame.EncodeBytes(wave, 32);

            // The top two bits of a frame header's fourth byte are its channel mode; 3 is mono.
            Assert.NotEqual(3, mp3[3] >> 6);
            File.Delete(path);
        }
    }
}
