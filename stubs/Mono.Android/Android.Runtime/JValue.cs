// Stand-in for Android.Runtime.JValue of Mono.Android: one JNI argument (a jvalue union), as the
// bindings build them, alone, in arrays or in stackalloc'ed blocks.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public partial struct JValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] sbyte b;
        [FieldOffset(0)] char c;
        [FieldOffset(0)] short s;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public static JValue Zero = new JValue(IntPtr.Zero);

        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
        public JValue(char value) : this() { c = value; }
        public JValue(short value) : this() { s = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }

        /// <summary>
        /// The value read as the JNI type code of a signature ('Z', 'I', 'L', '[' ...): primitives
        /// boxed, references as their handle (IntPtr).
        /// </summary>
        internal object Read(char type)
        {
            switch (type)
            {
                case 'Z': return z;
                case 'B': return b;
                case 'C': return c;
                case 'S': return s;
                case 'I': return i;
                case 'J': return j;
                case 'F': return f;
                case 'D': return d;
                default: return l;
            }
        }

        /// <summary>The JValue for a Java-side value of the given JNI type code.</summary>
        internal static JValue Of(char type, object value)
        {
            switch (type)
            {
                case 'Z': return new JValue(Convert.ToBoolean(value));
                case 'B': return new JValue(Convert.ToSByte(value));
                case 'C': return new JValue(Convert.ToChar(value));
                case 'S': return new JValue(Convert.ToInt16(value));
                case 'I': return new JValue(Convert.ToInt32(value));
                case 'J': return new JValue(Convert.ToInt64(value));
                case 'F': return new JValue(Convert.ToSingle(value));
                case 'D': return new JValue(Convert.ToDouble(value));
                default: return new JValue(JNIEnv.ToHandle(value));
            }
        }
    }
}
