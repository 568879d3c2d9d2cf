// Stand-in for the collection wrappers of Mono.Android's Android.Runtime (JavaDictionary,
// JavaSet, JavaList, JavaArray): managed views over a Java-side java.util.HashMap, HashSet,
// ArrayList or array, as the bindings pass collections to Java (ToLocalJniHandle) and read them
// back (FromJniHandle). The Java side keeps strings and primitives as values and other objects as
// handles (JNIEnv.ToJavaElement); the views convert on the way in and out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public partial class JavaDictionary : Java.Lang.Object, IDictionary
    {
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public JavaDictionary() : base(JNIEnv.CreateJavaObject("java/util/HashMap", new Dictionary<object, object>()), JniHandleOwnership.TransferLocalRef)
        {
        }

        public JavaDictionary(IDictionary items) : this()
        {
            if (items != null)
                foreach (DictionaryEntry e in items)
                    Store[JNIEnv.ToJavaElement(e.Key)] = JNIEnv.ToJavaElement(e.Value);
        }

        internal Dictionary<object, object> Store
        {
            get { return JNIEnv.GetJavaState<Dictionary<object, object>>(Handle) ?? throw new InvalidCastException(JNIEnv.GetClassNameFromInstance(Handle) + " is no java.util.Map"); }
        }

        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return Java.Lang.Object.PeekObject(handle) as IDictionary ?? new JavaDictionary(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            return dictionary is JavaDictionary java ? java.Handle : new JavaDictionary(dictionary).Handle;
        }

        public object this[object key]
        {
            get { lock (Store) return Store.TryGetValue(JNIEnv.ToJavaElement(key), out var v) ? JNIEnv.FromJava(v, typeof(object)) : null; }
            set { lock (Store) Store[JNIEnv.ToJavaElement(key)] = JNIEnv.ToJavaElement(value); }
        }

        /// <summary>
        /// Keys and Values here return list copies taken under the lock, so later changes to the
        /// dictionary do not show in them, unlike Mono.Android, where Keys and Values are views
        /// backed by the Java map.
        /// </summary>
        public ICollection Keys { get { lock (Store) return Store.Keys.Select(k => JNIEnv.FromJava(k, typeof(object))).ToList(); } }
        public ICollection Values { get { lock (Store) return Store.Values.Select(v => JNIEnv.FromJava(v, typeof(object))).ToList(); } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public int Count { get { lock (Store) return Store.Count; } }
        public object SyncRoot { get { return Store; } }
        public bool IsSynchronized { get { return false; } }

        public void Add(object key, object value) { lock (Store) Store.Add(JNIEnv.ToJavaElement(key), JNIEnv.ToJavaElement(value)); }
        public void Clear() { lock (Store) Store.Clear(); }
        public bool Contains(object key) { lock (Store) return Store.ContainsKey(JNIEnv.ToJavaElement(key)); }
        public void Remove(object key) { lock (Store) Store.Remove(JNIEnv.ToJavaElement(key)); }

        public void CopyTo(Array array, int index)
        {
            foreach (DictionaryEntry e in this)
                array.SetValue(e, index++);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            Dictionary<object, object> copy;
            lock (Store)
                copy = Store.ToDictionary(e => JNIEnv.FromJava(e.Key, typeof(object)), e => JNIEnv.FromJava(e.Value, typeof(object)));
            return copy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IDictionary)this).GetEnumerator();
        }
    }

    public partial class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V>
    {
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public JavaDictionary()
        {
        }

        public JavaDictionary(IDictionary<K, V> items)
        {
            if (items != null)
                foreach (var e in items)
                    Store[JNIEnv.ToJavaElement(e.Key)] = JNIEnv.ToJavaElement(e.Value);
        }

        public static new IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return Java.Lang.Object.PeekObject(handle) as IDictionary<K, V> ?? new JavaDictionary<K, V>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            return dictionary is JavaDictionary java ? java.Handle : new JavaDictionary<K, V>(dictionary).Handle;
        }

        static K Key(object java) { return (K)JNIEnv.FromJava(java, typeof(K)); }
        static V Value(object java) { return (V)JNIEnv.FromJava(java, typeof(V)); }

        public V this[K key]
        {
            get { lock (Store) return Store.TryGetValue(JNIEnv.ToJavaElement(key), out var v) ? Value(v) : throw new KeyNotFoundException(Convert.ToString(key)); }
            set { lock (Store) Store[JNIEnv.ToJavaElement(key)] = JNIEnv.ToJavaElement(value); }
        }

        public new ICollection<K> Keys { get { lock (Store) return Store.Keys.Select(Key).ToList(); } }
        public new ICollection<V> Values { get { lock (Store) return Store.Values.Select(Value).ToList(); } }

        public void Add(K key, V value) { lock (Store) Store.Add(JNIEnv.ToJavaElement(key), JNIEnv.ToJavaElement(value)); }
        public void Add(KeyValuePair<K, V> item) { Add(item.Key, item.Value); }
        public bool ContainsKey(K key) { lock (Store) return Store.ContainsKey(JNIEnv.ToJavaElement(key)); }
        public bool Contains(KeyValuePair<K, V> item) { return TryGetValue(item.Key, out var v) && Equals(v, item.Value); }
        public bool Remove(K key) { lock (Store) return Store.Remove(JNIEnv.ToJavaElement(key)); }
        public bool Remove(KeyValuePair<K, V> item) { return Contains(item) && Remove(item.Key); }

        public bool TryGetValue(K key, out V value)
        {
            lock (Store)
                if (Store.TryGetValue(JNIEnv.ToJavaElement(key), out var v))
                {
                    value = Value(v);
                    return true;
                }
            value = default(V);
            return false;
        }

        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
        {
            foreach (var e in this)
                array[arrayIndex++] = e;
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            List<KeyValuePair<K, V>> copy;
            lock (Store)
                copy = Store.Select(e => new KeyValuePair<K, V>(Key(e.Key), Value(e.Value))).ToList();
            return copy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A view over a Java-side java.util.HashSet.</summary>
    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public partial class JavaSet<T> : Java.Lang.Object, ICollection<T>
    {
        public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public JavaSet() : base(JNIEnv.CreateJavaObject("java/util/HashSet", new HashSet<object>()), JniHandleOwnership.TransferLocalRef)
        {
        }

        public JavaSet(IEnumerable<T> items) : this()
        {
            if (items != null)
                foreach (var item in items)
                    Store.Add(JNIEnv.ToJavaElement(item));
        }

        HashSet<object> Store
        {
            get { return JNIEnv.GetJavaState<HashSet<object>>(Handle) ?? throw new InvalidCastException(JNIEnv.GetClassNameFromInstance(Handle) + " is no java.util.Set"); }
        }

        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return Java.Lang.Object.PeekObject(handle) as ICollection<T> ?? new JavaSet<T>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            return items is JavaSet<T> java ? java.Handle : new JavaSet<T>(items).Handle;
        }

        public int Count { get { lock (Store) return Store.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(T item) { lock (Store) Store.Add(JNIEnv.ToJavaElement(item)); }
        public void Clear() { lock (Store) Store.Clear(); }
        public bool Contains(T item) { lock (Store) return Store.Contains(JNIEnv.ToJavaElement(item)); }
        public bool Remove(T item) { lock (Store) return Store.Remove(JNIEnv.ToJavaElement(item)); }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<T> GetEnumerator()
        {
            List<T> copy;
            lock (Store)
                copy = Store.Select(v => (T)JNIEnv.FromJava(v, typeof(T))).ToList();
            return copy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A view over a Java-side java.util.ArrayList.</summary>
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public partial class JavaList : Java.Lang.Object, IList
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public JavaList() : base(JNIEnv.CreateJavaObject("java/util/ArrayList", new List<object>()), JniHandleOwnership.TransferLocalRef)
        {
        }

        public JavaList(IEnumerable items) : this()
        {
            if (items != null)
                foreach (var item in items)
                    Store.Add(JNIEnv.ToJavaElement(item));
        }

        internal IList Store
        {
            get { return JNIEnv.GetJavaState<IList>(Handle) ?? throw new InvalidCastException(JNIEnv.GetClassNameFromInstance(Handle) + " is no java.util.List"); }
        }

        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return Java.Lang.Object.PeekObject(handle) as IList ?? new JavaList(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IEnumerable items)
        {
            if (items == null)
                return IntPtr.Zero;
            return items is JavaList java ? java.Handle : new JavaList(items).Handle;
        }

        public object this[int index]
        {
            get { lock (Store) return JNIEnv.FromJava(Store[index], typeof(object)); }
            set { lock (Store) Store[index] = JNIEnv.ToJavaElement(value); }
        }

        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return Store.IsFixedSize; } }
        public int Count { get { lock (Store) return Store.Count; } }
        public object SyncRoot { get { return Store; } }
        public bool IsSynchronized { get { return false; } }
        public int Add(object value) { lock (Store) return Store.Add(JNIEnv.ToJavaElement(value)); }
        public void Clear() { lock (Store) Store.Clear(); }
        public bool Contains(object value) { lock (Store) return Store.Contains(JNIEnv.ToJavaElement(value)); }
        public int IndexOf(object value) { lock (Store) return Store.IndexOf(JNIEnv.ToJavaElement(value)); }
        public void Insert(int index, object value) { lock (Store) Store.Insert(index, JNIEnv.ToJavaElement(value)); }
        public void Remove(object value) { lock (Store) Store.Remove(JNIEnv.ToJavaElement(value)); }
        public void RemoveAt(int index) { lock (Store) Store.RemoveAt(index); }

        public void CopyTo(Array array, int index)
        {
            foreach (var item in this)
                array.SetValue(item, index++);
        }

        public IEnumerator GetEnumerator()
        {
            List<object> copy;
            lock (Store)
                copy = Store.Cast<object>().Select(v => JNIEnv.FromJava(v, typeof(object))).ToList();
            return copy.GetEnumerator();
        }
    }

    public partial class JavaList<T> : JavaList, IList<T>
    {
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public JavaList()
        {
        }

        public JavaList(IEnumerable<T> items) : base(items)
        {
        }

        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return Java.Lang.Object.PeekObject(handle) as IList<T> ?? new JavaList<T>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            return items is JavaList java ? java.Handle : new JavaList<T>(items).Handle;
        }

        public new T this[int index]
        {
            get { lock (Store) return (T)JNIEnv.FromJava(Store[index], typeof(T)); }
            set { lock (Store) Store[index] = JNIEnv.ToJavaElement(value); }
        }

        public void Add(T item) { base.Add(item); }
        public bool Contains(T item) { return base.Contains(item); }
        public int IndexOf(T item) { return base.IndexOf(item); }
        public void Insert(int index, T item) { base.Insert(index, item); }
        public bool Remove(T item) { var i = IndexOf(item); if (i < 0) return false; RemoveAt(i); return true; }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public new IEnumerator<T> GetEnumerator()
        {
            List<T> copy;
            lock (Store)
                copy = Store.Cast<object>().Select(v => (T)JNIEnv.FromJava(v, typeof(T))).ToList();
            return copy.GetEnumerator();
        }
    }

    /// <summary>A view over a Java-side array (fixed size).</summary>
    public partial class JavaArray<T> : JavaList<T>
    {
        /// <summary>
        /// This stub overrides none of the members it inherits from JavaList&lt;T&gt;, so Add,
        /// Insert, Remove and Clear go straight to the backing store, and Count can change; in
        /// Mono.Android, JavaArray&lt;T&gt; refuses these calls because a Java array has a fixed
        /// length.
        /// </summary>
        public JavaArray(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            return Java.Lang.Object.PeekObject(handle) as IList<T> ?? new JavaArray<T>(handle, transfer);
        }

        public static new IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null)
                return IntPtr.Zero;
            return items is JavaList java ? java.Handle : JNIEnv.NewArray(items.ToArray());
        }
    }
}
