// Stand-in for android.util: Log (written to standard error and kept for a reader), DisplayMetrics
// (the device's screen) and IAttributeSet.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Util
{
    public static partial class Log
    {
        /// <summary>The log lines written, oldest first ("D/tag: message").</summary>
        public static readonly List<string> Lines = new List<string>();

        static int Write(string level, string tag, string message)
        {
            var line = level + "/" + tag + ": " + message;
            lock (Lines)
                Lines.Add(line);
            if (level != "V" && level != "D")
                Console.Error.WriteLine(line);
            return line.Length;
        }

        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
        public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
        public static int Info(string tag, string msg) { return Write("I", tag, msg); }
        public static int Warn(string tag, string msg) { return Write("W", tag, msg); }
        public static int Error(string tag, string msg) { return Write("E", tag, msg); }
        public static int Error(string tag, string msg, Java.Lang.Throwable tr) { return Write("E", tag, msg + "\n" + tr); }
        public static int Wtf(string tag, string msg) { return Write("A", tag, msg); }
        public static int Wtf(string tag, Java.Lang.Throwable tr) { return Write("A", tag, tr.ToString()); }
    }

    /// <summary>The screen's size and density (a 480x800 hdpi phone unless the device sets another).</summary>
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = 480;
        public int HeightPixels { get; set; } = 800;
        public float Density { get; set; } = 1.5f;
        public int DensityDpi { get; set; } = 240;
        public float ScaledDensity { get; set; } = 1.5f;
    }

    public partial interface IAttributeSet : IJavaObject
    {
    }
}
