/*
 * Wraps a native LAME MP3 encoder handle, reached through P/Invoke into the mp3lame library, and
 * turns 16-bit PCM channel arrays into MP3 bytes. InitLame is the only way to get an instance, and
 * it rejects a zero handle. Encode applies every encoder setting, runs lame_init_params, copies
 * the samples into unmanaged memory, encodes and flushes, then copies the result into a managed
 * array. EncodeBytes and EncodeToFile feed it the sample rate and channels of a parsed Wave, and
 * Dispose or the finalizer closes the handle once.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltadex.Xamarin.Android.LameEncoder
{
    public class Lame : IDisposable
    {
        /// <summary>
        /// These values go straight to lame_set_mode, so they must match the native library's
        /// numbering of MPEG modes.
        /// </summary>
        public enum Mode
        {
            Stereo = 0,
            Mono = 3
        }

        /// <summary>
        /// Native encoder state, shared by every Encode call on this object; each call reapplies
        /// all settings to it.
        /// </summary>
        private readonly IntPtr _handle;
        private bool _disposed;

        #region Dll Imports

        [DllImport("mp3lame", EntryPoint = "lame_set_num_channels")]
        private static extern int lame_set_num_channels(IntPtr lame, int num);

        [DllImport("mp3lame", EntryPoint = "lame_set_in_samplerate")]
        private static extern int lame_set_in_samplerate(IntPtr lame, int inSampleRate);

        [DllImport("mp3lame", EntryPoint = "lame_set_out_samplerate")]
        private static extern int lame_set_out_samplerate(IntPtr lame, int outSampleRate);

        [DllImport("mp3lame", EntryPoint = "lame_set_mode")]
        private static extern int lame_set_mode(IntPtr lame, Mode mode);

        [DllImport("mp3lame", EntryPoint = "lame_set_brate")]
        private static extern int lame_set_brate(IntPtr lame, int bitRate);
        
        [DllImport("mp3lame", EntryPoint = "lame_set_quality")]
        private static extern int lame_set_quality(IntPtr lame, int quality);

        [DllImport("mp3lame", EntryPoint = "lame_set_bWriteVbrTag")]
        private static extern int lame_set_bWriteVbrTag(IntPtr lame, int tag);

        [DllImport("mp3lame", EntryPoint = "lame_set_VBR")]
        private static extern int lame_set_VBR(IntPtr lame, int vbr);

        [DllImport("mp3lame", EntryPoint = "lame_init_params")]
        private static extern int lame_init_params(IntPtr lame);

        [DllImport("mp3lame", EntryPoint = "lame_encode_buffer")]
        private static extern int lame_encode_buffer(IntPtr lame, IntPtr rightChan, IntPtr leftChan, int numOfSamples,
                                                     IntPtr mp3Buffer, int mp3BufferSize);

        [DllImport("mp3lame", EntryPoint = "lame_encode_flush")]
        private static extern int lame_encode_flush(IntPtr lame, IntPtr buffer, int bufferSize);

        [DllImport("mp3lame", EntryPoint = "lame_init")]
        private static extern IntPtr lame_init();

        [DllImport("mp3lame", EntryPoint = "lame_close")]
        private static extern int lame_close(IntPtr lame);

        #endregion

        private Lame(IntPtr handle)
        {
            _handle = handle;
        }

        private void VerifyHandle()
        {
            if (_handle == IntPtr.Zero)
            {
                throw new InvalidOperationException("Handle not initialized");
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~Lame()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (_handle != IntPtr.Zero && !_disposed)
            {
                // The handle is closed only once, even if this is called a second time.
                _disposed = true;
                lame_close(_handle);
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Throws if lame_init returns a zero pointer, so no instance exists without a native
        /// handle.
        /// </summary>
        public static Lame InitLame()
        {
            IntPtr result = lame_init();

            if (result == IntPtr.Zero)
            {
                throw new Exception("Failed to create native object");
            }

            return new Lame(result);
        }

        /// <summary>
        /// Returns false and writes nothing when encoding yields null; otherwise any existing file
        /// at path is overwritten.
        /// </summary>
        public bool EncodeToFile(Wave wav, string path, int bitRate = 32)
        {
            byte[] mp3Bytes = EncodeBytes(wav, bitRate);

            if (mp3Bytes != null)
            {
                System.IO.File.WriteAllBytes(path, mp3Bytes);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Quality is fixed at 5, and Mono is chosen only for exactly one channel, so any other
        /// count is encoded as Stereo.
        /// </summary>
        public byte[] EncodeBytes(Wave wav, int bitRate = 32)
        {
            return Encode((int)wav.SampleRate,
                          bitRate, wav.Channels == 1 ? Mode.Mono : Mode.Stereo,
                          5, wav.LeftChannel, wav.RightChannel);
        }

        /// <summary>
        /// Returns null instead of throwing, because every exception, including the one from
        /// VerifyHandle, is caught. All settings are set before lame_init_params on each call.
        /// </summary>
        public byte[] Encode(int sampleRate, int bitRate, Mode mode, int quality, short[] leftChan, short[] rightChan)
        {
            try
            {
                VerifyHandle();

                // The channel count follows the mode, and the stereo or mono choice is also passed
                // through lame_set_mode.
                lame_set_num_channels(_handle, mode == Mode.Mono ? 1 : 2);
                lame_set_in_samplerate(_handle, sampleRate);
                lame_set_out_samplerate(_handle, sampleRate);
                lame_set_quality(_handle, quality);
                lame_set_brate(_handle, bitRate);
                lame_set_mode(_handle, mode);
                lame_set_bWriteVbrTag(_handle, 0);
                lame_set_VBR(_handle, 0);
                lame_init_params(_handle);

                // Each short takes two bytes, so the buffer holds leftChan.Length * 2 bytes.
                IntPtr left = Marshal.AllocHGlobal(leftChan.Length * 2);
                Marshal.Copy(leftChan, 0, left, leftChan.Length);

                IntPtr right = Marshal.AllocHGlobal(rightChan.Length * 2);
                Marshal.Copy(rightChan, 0, right, rightChan.Length);

                const double mp3BufferSize = 1.25d;
                // Doubling and then shifting right by one cancel out, so numSamples equals
                // leftChan.Length.
                int numSamples = (leftChan.Length * 2) >> 1;
                // Takes 1.25 bytes per sample plus 7200, doubled and rounded up. For 44100
                // samples: (55125 + 7200) * 2 = 124650 bytes.
                int mp3BufferSpace = (int)Math.Ceiling((mp3BufferSize * numSamples + 7200) * 2);
                IntPtr mp3Buffer = Marshal.AllocHGlobal(mp3BufferSpace);

                int mp3Length = lame_encode_buffer(_handle, left, right, numSamples, mp3Buffer, mp3BufferSpace);
                // Flush output is written at offset mp3Length, just after the encoded frames, so
                // the total is the sum of both return values.
                mp3Length += lame_encode_flush(_handle, mp3Buffer + mp3Length, mp3BufferSpace);

                byte[] returnValue = new byte[mp3Length];

                for (int i = 0; i < mp3Length; i++)
                {
                    returnValue[i] = Marshal.ReadByte(mp3Buffer, i);
                }

                Marshal.FreeHGlobal(left);
                Marshal.FreeHGlobal(right);
                Marshal.FreeHGlobal(mp3Buffer);

                return returnValue;
            }
            catch
            {
                return null;
            }
        }
    }
}
