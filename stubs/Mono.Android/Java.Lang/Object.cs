// Stand-in for Java.Lang.Object of Mono.Android: a managed peer with a handle that stays
// non-zero while it lives. Handles are numbers from one table that also maps them back to their
// peers; the JNI stand-in (Android.Runtime.JNIEnv) uses the same table.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IDisposable
    {
        static long lastHandle = 0x1000;
        static readonly Dictionary<IntPtr, Object> peers = new Dictionary<IntPtr, Object>();

        IntPtr handle;

        public Object()
        {
            SetHandle(NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        /// <summary>A fresh handle, never zero and never given out before.</summary>
        public static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            lock (peers)
            {
                if (handle != IntPtr.Zero && peers.TryGetValue(handle, out var old) && old == this)
                    peers.Remove(handle);
                handle = value;
                if (value != IntPtr.Zero)
                    peers[value] = this;
            }
        }

        /// <summary>The live peer registered under a handle, or null.</summary>
        public static Object PeekObject(IntPtr handle)
        {
            lock (peers)
                return handle != IntPtr.Zero && peers.TryGetValue(handle, out var peer) ? peer : null;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        /// <summary>
        /// The peer of a handle as the given type: the live peer, or a new wrapper of the most
        /// derived bound type of the Java object's class that fits (an interface gets its Invoker).
        /// </summary>
        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var peer = PeekObject(handle);
            if (peer != null && type.IsInstanceOfType(peer))
                return peer;
            if (peer != null && JNIEnv.IsManagedImplemented(peer.GetType()))
                throw new InvalidCastException(peer.GetType() + " is not " + type);
            // Another wrapper of a Java-side object may stand for it as another bound type, as
            // JavaCast does.
            // No peer yet: wrap the handle in the bound type, as the runtime does with its
            // (IntPtr, JniHandleOwnership) constructor.
            var wrapper = JNIEnv.PeerTypeFor(handle, type);
            if (wrapper.IsInterface || wrapper.IsAbstract)
                wrapper = wrapper.Assembly.GetType(wrapper.FullName + "Invoker", false) ?? wrapper;
            return (IJavaObject)Activator.CreateInstance(wrapper, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        public T JavaCast<T>() where T : class, IJavaObject
        {
            return this as T ?? GetObject<T>(Handle, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Disposing a wrapper drops only the managed reference; the object it wraps stays alive
        /// for everyone else who holds it, as on Android.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString()
        {
            return GetType().FullName + "@" + handle.ToString("x");
        }

        public static implicit operator Object(int value) { return new Integer(value); }
        public static implicit operator Object(bool value) { return new Boolean(value); }
        public static implicit operator Object(long value) { return new Long(value); }
        public static implicit operator Object(string value) { return value == null ? null : new String(value); }
        public static explicit operator int(Object value) { return Convert.ToInt32(((IConvertible)value).ToType(typeof(int), null)); }
        public static explicit operator bool(Object value) { return ((IConvertible)value).ToBoolean(null); }
        public static explicit operator long(Object value) { return ((IConvertible)value).ToInt64(null); }
        public static explicit operator string(Object value) { return value?.ToString(); }
    }

    /// <summary>A boxed Java value: value equality, its own ToString, and IConvertible.</summary>
    public abstract class BoxedValue<T> : Object, IConvertible
    {
        protected BoxedValue(T value) { Value = value; }
        protected BoxedValue(T value, IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { Value = value; }

        protected T Value { get; }

        public override bool Equals(object obj) { return obj is BoxedValue<T> other && Equals(other.Value, Value); }
        public override int GetHashCode() { return Value.GetHashCode(); }
        public override string ToString() { return Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture); }

        TypeCode IConvertible.GetTypeCode() { return Type.GetTypeCode(typeof(T)); }
        bool IConvertible.ToBoolean(IFormatProvider p) { return Convert.ToBoolean(Value, p); }
        byte IConvertible.ToByte(IFormatProvider p) { return Convert.ToByte(Value, p); }
        char IConvertible.ToChar(IFormatProvider p) { return Convert.ToChar(Value, p); }
        DateTime IConvertible.ToDateTime(IFormatProvider p) { return Convert.ToDateTime(Value, p); }
        decimal IConvertible.ToDecimal(IFormatProvider p) { return Convert.ToDecimal(Value, p); }
        double IConvertible.ToDouble(IFormatProvider p) { return Convert.ToDouble(Value, p); }
        short IConvertible.ToInt16(IFormatProvider p) { return Convert.ToInt16(Value, p); }
        int IConvertible.ToInt32(IFormatProvider p) { return Convert.ToInt32(Value, p); }
        long IConvertible.ToInt64(IFormatProvider p) { return Convert.ToInt64(Value, p); }
        sbyte IConvertible.ToSByte(IFormatProvider p) { return Convert.ToSByte(Value, p); }
        float IConvertible.ToSingle(IFormatProvider p) { return Convert.ToSingle(Value, p); }
        string IConvertible.ToString(IFormatProvider p) { return Convert.ToString(Value, p); }
        object IConvertible.ToType(Type t, IFormatProvider p) { return Convert.ChangeType(Value, t, p); }
        ushort IConvertible.ToUInt16(IFormatProvider p) { return Convert.ToUInt16(Value, p); }
        uint IConvertible.ToUInt32(IFormatProvider p) { return Convert.ToUInt32(Value, p); }
        ulong IConvertible.ToUInt64(IFormatProvider p) { return Convert.ToUInt64(Value, p); }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : BoxedValue<int>
    {
        public Integer(int value) : base(value) { }
        public int IntValue() { return Value; }
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : BoxedValue<long>
    {
        public Long(long value) : base(value) { }
        public long LongValue() { return Value; }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : BoxedValue<bool>
    {
        public Boolean(bool value) : base(value) { }
        public bool BooleanValue() { return Value; }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : BoxedValue<string>
    {
        public String(string value) : base(value) { }
        String(IntPtr handle, JniHandleOwnership transfer) : base(JNIEnv.GetString(handle, JniHandleOwnership.DoNotTransfer), handle, transfer) { }
    }
}
