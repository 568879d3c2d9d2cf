/*
 * Reads a WAV file into header fields and per-channel arrays of 16-bit samples for the encoder.
 * Parse reads the 44-byte header field by field in order with a little-endian BinaryReader. It
 * then treats every remaining byte as interleaved sample data and splits it into LeftChannel and
 * RightChannel. ParseAsync runs the same parse on a thread-pool thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Eltadex.Xamarin.Android.LameEncoder
{
    public class Wave
    {
        /// <summary>
        /// Sample data is taken to start at this offset; Parse seeks here whatever FmtSize holds.
        /// </summary>
        public const int WAV_HEADER_LENGTH = 44;

        public byte[] RiffID { get; private set; }

        public uint Size { get; private set; }

        public byte[] WavID { get; private set; }

        public byte[] FmtID { get; private set; }

        public uint FmtSize { get; private set; }

        public ushort Format { get; private set; }

        public ushort Channels { get; private set; }

        public uint SampleRate { get; private set; }

        public uint BytePerSec { get; private set; }

        public ushort BlockSize { get; private set; }

        public ushort Bit { get; private set; }

        public byte[] DataID { get; private set; }

        public uint DataSize { get; private set; }

        public short[] LeftChannel { get; private set; }

        public short[] RightChannel { get; private set; }

        /// <summary>
        /// Returns false when any read fails, such as for a missing file or one too short for the
        /// header. Properties set before the failure keep their values.
        /// </summary>
        public bool Parse(string path)
        {
            bool success = true;
            FileStream stream = null;
            BinaryReader reader = null;

            try
            {
                using (stream = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (reader = new BinaryReader(stream))
                {
                    RiffID = reader.ReadBytes(4);
                    Size = reader.ReadUInt32();
                    WavID = reader.ReadBytes(4);
                    FmtID = reader.ReadBytes(4);
                    FmtSize = reader.ReadUInt32();
                    Format = reader.ReadUInt16();
                    Channels = reader.ReadUInt16();
                    SampleRate = reader.ReadUInt32();
                    BytePerSec = reader.ReadUInt32();
                    BlockSize = reader.ReadUInt16();
                    Bit = reader.ReadUInt16();
                    DataID = reader.ReadBytes(4);
                    DataSize = reader.ReadUInt32();

                    stream.Seek(WAV_HEADER_LENGTH, SeekOrigin.Begin);

                    List<short> lefts = new List<short>();
                    List<short> rights = new List<short>();

                    // The frame count comes from the file length, not DataSize: 4 bytes per frame
                    // with two channels, otherwise 2. A 1,000,044-byte stereo file gives 1,000,000
                    // / 4 = 250,000 frames, each read as a left sample and then a right one.
                    for (int i = 0; i < (stream.Length - WAV_HEADER_LENGTH) / (Channels == 2 ? 4 : 2); i++)
                    {
                        // The unsigned read is cast back to short, which keeps the bit pattern as
                        // a signed sample.
                        lefts.Add((short)reader.ReadUInt16());

                        if (Channels == 2)
                        {
                            rights.Add((short)reader.ReadUInt16());
                        }
                    }

                    LeftChannel = lefts.ToArray();
                    // Any non-stereo file shares one array for both channels, so a change to one
                    // shows in the other.
                    RightChannel = Channels == 2 ? rights.ToArray() : LeftChannel;
                }
            }
            catch
            {
                success = false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

                if (stream != null)
                {
                    stream.Close();
                }
            }

            return success;
        }

        public Task<bool> ParseAsync(string path)
        {
            // Parse sets this instance's properties from the pool thread, so read them only after
            // the task completes.
            return Task<bool>.Factory.StartNew(() => Parse(path));
        }
    }
}
