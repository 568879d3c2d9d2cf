// Stand-in for Android.Runtime.JNIEnv of Mono.Android: the JNI calls the bindings make (001 Amazon
// purchasing, 004 Tapjoy), run against tables instead of a Java VM: class handles by name, method
// and field ids, object handles <-> Java-side objects and managed peers, and Java strings. Calls go
// to the Java-side stand-ins registered for the class (stubs/Mono.Android/JavaSide); a virtual call
// on an object whose managed peer overrides or implements the method goes to that C# method, as a
// Java callable wrapper would. A class, method or field nobody registered throws a Java error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, JniClass> classesByName = new Dictionary<string, JniClass>();
        static readonly Dictionary<IntPtr, JniClass> classesByHandle = new Dictionary<IntPtr, JniClass>();
        static readonly Dictionary<IntPtr, MemberId> members = new Dictionary<IntPtr, MemberId>();
        static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, JavaInstance> objects = new Dictionary<IntPtr, JavaInstance>();
        static readonly HashSet<IntPtr> pinned = new HashSet<IntPtr>();
        static readonly Dictionary<string, Tuple<MethodInfo, MethodInfo>> managedImplementations = new Dictionary<string, Tuple<MethodInfo, MethodInfo>>();

        sealed class MemberId
        {
            public JniClass Class;
            public string Name;
            public string Signature;
            public bool IsStatic;
            public bool IsField;
        }

        static JNIEnv()
        {
            var obj = DefineClass("java/lang/Object", null);
            obj.Constructor("()V", (self, a) => null);
            // Java puts the hexadecimal hashCode after the '@'. This stub puts the handle in
            // hexadecimal there instead.
            obj.Method("toString", "()Ljava/lang/String;", (self, a) => Instance(self).Class.Name.Replace('/', '.') + "@" + self.ToString("x"));
            obj.Method("hashCode", "()I", (self, a) => self.GetHashCode());
            obj.Method("equals", "(Ljava/lang/Object;)Z", (self, a) => self == (IntPtr)a[0]);
            // The Java-side stand-ins put their classes in before any binding runs.
            global::JavaSide.Registry.RegisterAll();
        }

        public static IntPtr Handle
        {
            // Always IntPtr.Zero here. Mono.Android gives the current thread's JNIEnv pointer.
            get { return IntPtr.Zero; }
        }

        #region Classes

        /// <summary>
        /// Defines (or completes) a Java class on the Java side. A Java-side stand-in calls this
        /// and then gives the class its methods, constructors and fields.
        /// </summary>
        public static JniClass DefineClass(string name, string superName, params string[] interfaces)
        {
            lock (sync)
            {
                if (!classesByName.TryGetValue(name, out var c))
                {
                    c = new JniClass(name, Java.Lang.Object.NewHandle());
                    classesByName[name] = c;
                    classesByHandle[c.Handle] = c;
                }
                if (superName != null)
                    c.Super = classesByName.TryGetValue(superName, out var known) ? known : DefineClass(superName, null);
                else if (name != "java/lang/Object" && c.Super == null && !c.IsInterface)
                    c.Super = classesByName.TryGetValue("java/lang/Object", out var o) ? o : null;
                foreach (var i in interfaces)
                {
                    var ic = DefineInterface(i);
                    if (!c.Interfaces.Contains(ic))
                        c.Interfaces.Add(ic);
                }
                return c;
            }
        }

        /// <summary>Defines a Java interface on the Java side.</summary>
        public static JniClass DefineInterface(string name)
        {
            lock (sync)
            {
                if (!classesByName.TryGetValue(name, out var c))
                {
                    c = new JniClass(name, Java.Lang.Object.NewHandle()) { IsInterface = true };
                    classesByName[name] = c;
                    classesByHandle[c.Handle] = c;
                }
                return c;
            }
        }

        public static IntPtr FindClass(string classname)
        {
            return GetClass(classname).Handle;
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr FindClass(Type type)
        {
            return ClassForType(type).Handle;
        }

        /// <summary>
        /// The class of a name: one a Java-side stand-in defined, or one the bindings declare with
        /// [Register] (it then exists but has no Java code until a stand-in gives it some).
        /// </summary>
        public static JniClass GetClass(string classname)
        {
            classname = classname.Replace('.', '/');
            lock (sync)
                if (classesByName.TryGetValue(classname, out var known))
                    return known;
            var type = Java.Interop.TypeManager.FindManagedType(classname);
            if (type == null)
                throw new Java.Lang.NoClassDefFoundError(classname);
            return ClassForType(type);
        }

        /// <summary>
        /// The Java class of a managed type: the class its [Register] names, or for a managed
        /// class without one a Java callable wrapper class that extends its base type's class and
        /// implements its bound interfaces.
        /// </summary>
        public static JniClass ClassForType(Type type)
        {
            var name = GetJniName(type);
            lock (sync)
                if (classesByName.TryGetValue(name, out var known))
                    return known;
            JniClass c;
            if (type.IsInterface)
                c = DefineInterface(name);
            else
            {
                var baseType = type.BaseType;
                var super = baseType != null && typeof(IJavaObject).IsAssignableFrom(baseType) ? ClassForType(baseType) : GetClass("java/lang/Object");
                c = DefineClass(name, super.Name);
            }
            foreach (var i in type.GetInterfaces())
            {
                if (!typeof(IJavaObject).IsAssignableFrom(i) || i == typeof(IJavaObject) || i.GetCustomAttribute<RegisterAttribute>(false) == null)
                    continue;
                var ic = ClassForType(i);
                lock (sync)
                    if (!c.Interfaces.Contains(ic) && ic != c)
                        c.Interfaces.Add(ic);
            }
            return c;
        }

        /// <summary>The JNI name of a managed type: its [Register] name, else one made from its namespace and name.</summary>
        public static string GetJniName(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null)
                return register.Name.Replace('.', '/');
            var ns = type.Namespace == null ? "" : type.Namespace.ToLowerInvariant().Replace('.', '/') + "/";
            var name = type.Name;
            for (var d = type.DeclaringType; d != null; d = d.DeclaringType)
                name = d.Name + "_" + name;
            return ns + name.Replace('`', '_');
        }

        static JniClass ClassOf(IntPtr jclass)
        {
            lock (sync)
                if (classesByHandle.TryGetValue(jclass, out var c))
                    return c;
            throw new Java.Lang.NoClassDefFoundError("no class has handle 0x" + jclass.ToString("x"));
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return Instance(jobject).Class.Handle;
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            // JNI's IsInstanceOf answers true for a null object, since null can be cast to any
            // class. Here a null handle gives false.
            if (obj == IntPtr.Zero)
                return false;
            return Instance(obj).Class.IsAssignableTo(ClassOf(clazz));
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return Instance(jobject).Class.Name.Replace('/', '.');
        }

        #endregion

        #region Objects

        /// <summary>
        /// The Java side of a handle. A managed object that got its handle without the Java side
        /// (Java.Lang.Object's own constructor) gets its Java object, of its wrapper class, here.
        /// </summary>
        public static JavaInstance Instance(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                throw new Java.Lang.NullPointerException();
            lock (sync)
                if (objects.TryGetValue(handle, out var found))
                    return found;
            var peer = Java.Lang.Object.PeekObject(handle);
            if (peer == null)
                throw new ArgumentException("0x" + handle.ToString("x") + " is no Java object handle", nameof(handle));
            var c = ClassForType(peer.GetType());
            lock (sync)
            {
                if (!objects.TryGetValue(handle, out var inst))
                    objects[handle] = inst = new JavaInstance(c, peer is Java.Lang.String ? peer.ToString() : null);
                return inst;
            }
        }

        /// <summary>Creates a Java-side object of a class, with the state its stand-in keeps; returns its handle.</summary>
        public static IntPtr CreateJavaObject(string className, object state)
        {
            return CreateJavaObject(GetClass(className), state);
        }

        public static IntPtr CreateJavaObject(JniClass @class, object state)
        {
            var handle = Java.Lang.Object.NewHandle();
            lock (sync)
                objects[handle] = new JavaInstance(@class, state);
            return handle;
        }

        /// <summary>The state a Java-side stand-in keeps for one of its objects.</summary>
        public static T GetJavaState<T>(IntPtr handle) where T : class
        {
            return Instance(handle).State as T;
        }

        /// <summary>
        /// JNI's NewGlobalRef returns a new reference, which may differ from its argument and must
        /// be freed with DeleteGlobalRef. Here the same handle comes back, only marked so that
        /// DeleteLocalRef never drops it.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            lock (sync)
                pinned.Add(jobject);
            return jobject;
        }

        /// <summary>
        /// An empty body, whereas JNI frees the global reference. A handle once passed to
        /// NewGlobalRef stays in pinned for good, so a Java string made global is never dropped.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        /// <summary>
        /// Handles name objects, not references, so an object stays while anyone holds its handle;
        /// only a Java string that nothing else holds (no peer, no global reference) is dropped.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject)
        {
            if (jobject == IntPtr.Zero)
                return;
            lock (sync)
                if (!pinned.Contains(jobject) && objects.TryGetValue(jobject, out var inst) && inst.Class.Name == "java/lang/String"
                        && Java.Lang.Object.PeekObject(jobject) == null)
                    objects.Remove(jobject);
        }

        /// <summary>
        /// Does nothing here, whereas JNI frees the weak global reference.
        /// </summary>
        public static void DeleteWeakGlobalRef(IntPtr jobject)
        {
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static IntPtr ToJniHandle(IJavaObject value)
        {
            return ToLocalJniHandle(value);
        }

        /// <summary>
        /// The handle for a Java-side value: a handle as it is, a string as a new Java string, a
        /// peer as its handle, a managed collection as a new Java collection.
        /// </summary>
        public static IntPtr ToHandle(object value)
        {
            switch (value)
            {
                case null: return IntPtr.Zero;
                case IntPtr handle: return handle;
                case string s: return NewString(s);
                case IJavaObject peer: return peer.Handle;
                case Array array: return NewArray(array, array.GetType().GetElementType());
                case IDictionary dictionary: return JavaDictionary.ToLocalJniHandle(dictionary);
                case IEnumerable collection: return JavaList.ToLocalJniHandle(collection);
                case bool b: return new Java.Lang.Boolean(b).Handle;
                case int i: return new Java.Lang.Integer(i).Handle;
                case long l: return new Java.Lang.Long(l).Handle;
                default: throw new ArgumentException(value.GetType() + " has no Java form", nameof(value));
            }
        }

        /// <summary>
        /// The managed form of a Java-side value for a parameter or element type: a string, a
        /// primitive, a peer of the type, a collection view or an array.
        /// </summary>
        public static object FromJava(object value, Type type)
        {
            if (type == typeof(void))
                return null;
            if (value is string text)
                return type.IsAssignableFrom(typeof(string)) ? text : (object)new Java.Lang.String(text);
            if (value is bool || value is int || value is long)
                if (typeof(IJavaObject).IsAssignableFrom(type))
                    return value is bool b ? new Java.Lang.Boolean(b) : value is int i ? (object)new Java.Lang.Integer(i) : new Java.Lang.Long((long)value);
            if (!(value is IntPtr handle))
                return type == typeof(object) || value == null ? value : Convert.ChangeType(value, type);
            if (type == typeof(IntPtr))
                return handle;
            if (handle == IntPtr.Zero)
                return null;
            if (type == typeof(string))
                return GetString(handle, JniHandleOwnership.DoNotTransfer);
            if (type.IsArray)
                return GetArray(handle, JniHandleOwnership.DoNotTransfer, type.GetElementType());
            if (typeof(IJavaObject).IsAssignableFrom(type))
                return Java.Lang.Object.GetObject(handle, JniHandleOwnership.DoNotTransfer, type);
            var state = Instance(handle).State;
            if (type.IsGenericType)
            {
                var def = type.GetGenericTypeDefinition();
                var args = type.GetGenericArguments();
                if (def == typeof(IDictionary<,>))
                    return typeof(JavaDictionary<,>).MakeGenericType(args).GetMethod("FromJniHandle").Invoke(null, new object[] { handle, JniHandleOwnership.DoNotTransfer });
                if (def == typeof(ICollection<>) || def == typeof(IEnumerable<>) || def == typeof(IList<>))
                    return (state is IList ? typeof(JavaList<>) : typeof(JavaSet<>)).MakeGenericType(args).GetMethod("FromJniHandle").Invoke(null, new object[] { handle, JniHandleOwnership.DoNotTransfer });
            }
            if (state is string s)
                return s;
            if (state is IDictionary)
                return JavaDictionary.FromJniHandle(handle, JniHandleOwnership.DoNotTransfer);
            if (state is IList)
                return JavaList.FromJniHandle(handle, JniHandleOwnership.DoNotTransfer);
            return Java.Lang.Object.GetObject(handle, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
        }

        /// <summary>
        /// The type a new peer of a handle gets when asked for <paramref name="requested"/>: the
        /// bound type of the Java object's class or of its nearest superclass that has one and
        /// fits, else the requested type.
        /// </summary>
        public static Type PeerTypeFor(IntPtr handle, Type requested)
        {
            JavaInstance inst;
            lock (sync)
                objects.TryGetValue(handle, out inst);
            for (var c = inst?.Class; c != null; c = c.Super)
            {
                var t = Java.Interop.TypeManager.FindManagedType(c.Name);
                if (t != null && !t.IsInterface && requested.IsAssignableFrom(t) && !t.IsGenericTypeDefinition)
                    return t;
            }
            return requested;
        }

        #endregion

        #region Strings

        public static IntPtr NewString(string text)
        {
            if (text == null)
                return IntPtr.Zero;
            return CreateJavaObject(GetClass("java/lang/String"), text);
        }

        public static IntPtr NewString(char[] text, int length)
        {
            return text == null ? IntPtr.Zero : NewString(new string(text, 0, length));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return null;
            string text;
            lock (sync)
                text = objects.TryGetValue(value, out var inst) ? inst.State as string : null;
            if (text == null)
            {
                var peer = Java.Lang.Object.PeekObject(value);
                if (!(peer is Java.Lang.String))
                    throw new InvalidCastException("0x" + value.ToString("x") + " is no java.lang.String");
                text = peer.ToString();
            }
            if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                DeleteLocalRef(value);
            return text;
        }

        #endregion

        #region Method and field ids

        static IntPtr MemberIdFor(IntPtr jclass, string name, string sig, bool isStatic, bool isField)
        {
            var c = ClassOf(jclass);
            var key = c.Name + "|" + name + "|" + sig + "|" + isStatic + "|" + isField;
            lock (sync)
            {
                if (!memberIds.TryGetValue(key, out var id))
                {
                    id = Java.Lang.Object.NewHandle();
                    memberIds[key] = id;
                    members[id] = new MemberId { Class = c, Name = name, Signature = sig, IsStatic = isStatic, IsField = isField };
                }
                return id;
            }
        }

        static MemberId Member(IntPtr id)
        {
            lock (sync)
                if (members.TryGetValue(id, out var m))
                    return m;
            throw new Java.Lang.NoSuchMethodError("no method or field has id 0x" + id.ToString("x"));
        }

        /// <summary>
        /// JNI's GetMethodID throws NoSuchMethodError at once when the class has no such method.
        /// Here any name and signature get an id, and a missing method fails only when called.
        /// GetStaticMethodID behaves alike, and GetFieldID and GetStaticFieldID fail with
        /// NoSuchFieldError only on first access.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return MemberIdFor(kls, name, signature, false, false);
        }

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature)
        {
            return MemberIdFor(kls, name, signature, true, false);
        }

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature)
        {
            return MemberIdFor(kls, name, signature, false, true);
        }

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature)
        {
            return MemberIdFor(kls, name, signature, true, true);
        }

        #endregion

        #region Signatures

        /// <summary>The JNI type codes of a method signature's parameters ('L' for any reference).</summary>
        internal static List<char> ParameterTypes(string signature, out char returnType)
        {
            var result = new List<char>();
            int i = signature.IndexOf('(') + 1;
            while (i < signature.Length && signature[i] != ')')
                result.Add(ReadType(signature, ref i));
            i++;
            returnType = i < signature.Length ? ReadType(signature, ref i) : 'V';
            return result;
        }

        static char ReadType(string signature, ref int i)
        {
            char c = signature[i];
            if (c == '[')
            {
                while (signature[i] == '[')
                    i++;
                ReadType(signature, ref i);
                return 'L';
            }
            if (c == 'L')
            {
                i = signature.IndexOf(';', i) + 1;
                return 'L';
            }
            i++;
            return c;
        }

        static object[] ReadArgs(string signature, JValue[] args)
        {
            var types = ParameterTypes(signature, out _);
            var result = new object[types.Count];
            for (int n = 0; n < types.Count; n++)
                result[n] = args != null && n < args.Length ? args[n].Read(types[n]) : null;
            return result;
        }

        static unsafe JValue[] Copy(IntPtr id, JValue* args)
        {
            var m = Member(id);
            var count = ParameterTypes(m.Signature, out _).Count;
            var result = new JValue[count];
            for (int n = 0; n < count; n++)
                result[n] = args[n];
            return result;
        }

        static unsafe JValue[] Copy(string signature, JValue* args)
        {
            var count = ParameterTypes(signature, out _).Count;
            var result = new JValue[count];
            for (int n = 0; n < count; n++)
                result[n] = args[n];
            return result;
        }

        #endregion

        #region Dispatch

        /// <summary>
        /// A virtual call: the managed peer's own C# override or implementation if it has one,
        /// else the Java-side method of the object's class or its nearest superclass.
        /// </summary>
        static object CallVirtual(IntPtr self, IntPtr methodId, JValue[] args)
        {
            var m = Member(methodId);
            var values = ReadArgs(m.Signature, args);
            var peer = Java.Lang.Object.PeekObject(self);
            if (peer != null)
            {
                var managed = FindManagedImplementation(peer.GetType(), m.Name, m.Signature);
                if (managed != null)
                    return CallManaged(peer, managed.Item1, managed.Item2, m.Signature, values);
            }
            var inst = Instance(self);
            var body = inst.Class.FindMethod(m.Name, m.Signature);
            if (body == null)
                throw new Java.Lang.NoSuchMethodError(inst.Class.Name + "." + m.Name + m.Signature + " has no Java-side implementation");
            return body(self, values);
        }

        /// <summary>A non-virtual call: the Java-side method as the given class (or its superclass) has it.</summary>
        static object CallNonvirtual(IntPtr self, IntPtr jclass, IntPtr methodId, JValue[] args)
        {
            var m = Member(methodId);
            var c = jclass != IntPtr.Zero ? ClassOf(jclass) : m.Class;
            var body = c.FindMethod(m.Name, m.Signature);
            if (body == null)
            {
                // A wrapper class of a managed type has no Java code of its own: the call is the
                // managed peer's.
                var peer = Java.Lang.Object.PeekObject(self);
                var managed = peer == null ? null : FindManagedImplementation(peer.GetType(), m.Name, m.Signature);
                if (managed != null)
                    return CallManaged(peer, managed.Item1, managed.Item2, m.Signature, ReadArgs(m.Signature, args));
                throw new Java.Lang.NoSuchMethodError(c.Name + "." + m.Name + m.Signature + " has no Java-side implementation");
            }
            return body(self, ReadArgs(m.Signature, args));
        }

        static object CallStatic(IntPtr jclass, IntPtr methodId, JValue[] args)
        {
            var m = Member(methodId);
            var c = jclass != IntPtr.Zero ? ClassOf(jclass) : m.Class;
            var body = c.FindStaticMethod(m.Name, m.Signature);
            if (body == null)
                throw new Java.Lang.NoSuchMethodError(c.Name + "." + m.Name + m.Signature + " (static) has no Java-side implementation");
            return body(jclass, ReadArgs(m.Signature, args));
        }

        /// <summary>
        /// Calls a Java method by name and signature on any object, as Java code does: Java-side
        /// stand-ins call the listeners and observers the app gave them with it.
        /// </summary>
        public static object CallMethod(IntPtr self, string name, string signature, params object[] args)
        {
            var types = ParameterTypes(signature, out _);
            var jargs = new JValue[types.Count];
            var strings = new List<IntPtr>();
            for (int n = 0; n < types.Count; n++)
            {
                jargs[n] = JValue.Of(types[n], args[n]);
                if (args[n] is string)
                    strings.Add(jargs[n].Read('L') is IntPtr h ? h : IntPtr.Zero);
            }
            try
            {
                return CallVirtual(self, GetMethodID(GetObjectClass(self), name, signature), jargs);
            }
            finally
            {
                // The Java strings made for the call are local references of this frame.
                foreach (var h in strings)
                    DeleteLocalRef(h);
            }
        }

        /// <summary>Calls a static Java method by class, name and signature.</summary>
        public static object CallStaticMethod(string className, string name, string signature, params object[] args)
        {
            var types = ParameterTypes(signature, out _);
            var jargs = new JValue[types.Count];
            for (int n = 0; n < types.Count; n++)
                jargs[n] = JValue.Of(types[n], args[n]);
            var c = FindClass(className);
            return CallStatic(c, GetStaticMethodID(c, name, signature), jargs);
        }

        /// <summary>True for a managed class whose methods are its own C# (no [Register] with DoNotGenerateAcw).</summary>
        public static bool IsManagedImplemented(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            return register == null || !register.DoNotGenerateAcw;
        }

        /// <summary>
        /// The bound declaration ([Register] name and signature) and the C# method of a managed
        /// type that overrides or implements it, when that method is the type's own code rather
        /// than a binding's call into Java.
        /// </summary>
        static Tuple<MethodInfo, MethodInfo> FindManagedImplementation(Type type, string name, string signature)
        {
            var key = type.AssemblyQualifiedName + "|" + name + signature;
            lock (managedImplementations)
                if (managedImplementations.TryGetValue(key, out var cached))
                    return cached;
            Tuple<MethodInfo, MethodInfo> found = null;
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var decl in t.GetMethods(all))
                {
                    var r = decl.GetCustomAttribute<RegisterAttribute>(false);
                    if (r == null || r.Name != name || r.Signature != signature)
                        continue;
                    var baseDefinition = decl.GetBaseDefinition();
                    MethodInfo impl = decl;
                    for (var d = type; d != null; d = d.BaseType)
                    {
                        var over = d.GetMethods(all).FirstOrDefault(x => x.GetBaseDefinition() == baseDefinition);
                        if (over != null) { impl = over; break; }
                    }
                    if (IsManagedImplemented(impl.DeclaringType) && !impl.IsAbstract)
                        found = Tuple.Create(decl, impl);
                    break;
                }
            if (found == null)
                foreach (var i in type.GetInterfaces())
                {
                    if (!typeof(IJavaObject).IsAssignableFrom(i) || i == typeof(IJavaObject))
                        continue;
                    var map = type.GetInterfaceMap(i);
                    for (int n = 0; n < map.InterfaceMethods.Length && found == null; n++)
                    {
                        var r = map.InterfaceMethods[n].GetCustomAttribute<RegisterAttribute>(false);
                        if (r != null && r.Name == name && r.Signature == signature && IsManagedImplemented(map.TargetMethods[n].DeclaringType))
                            found = Tuple.Create(map.InterfaceMethods[n], map.TargetMethods[n]);
                    }
                    if (found != null)
                        break;
                }
            lock (managedImplementations)
                managedImplementations[key] = found;
            return found;
        }

        /// <summary>
        /// Java calls into a managed peer: through the binding's connector (its n_ method) when the
        /// [Register] names one that exists, else straight to the C# method.
        /// </summary>
        static object CallManaged(Java.Lang.Object peer, MethodInfo declaration, MethodInfo implementation, string signature, object[] values)
        {
            var register = declaration.GetCustomAttribute<RegisterAttribute>(false);
            var handler = Connector(declaration.DeclaringType, register.Connector);
            try
            {
                if (handler != null)
                {
                    var native = new object[values.Length + 2];
                    native[0] = IntPtr.Zero;
                    native[1] = peer.Handle;
                    var parameters = handler.Method.GetParameters();
                    for (int n = 0; n < values.Length; n++)
                        native[n + 2] = values[n] is IntPtr || values[n] == null ? values[n] ?? IntPtr.Zero : Convert.ChangeType(values[n], parameters[n + 2].ParameterType);
                    return handler.DynamicInvoke(native);
                }
                var ps = implementation.GetParameters();
                var managedArgs = new object[ps.Length];
                for (int n = 0; n < ps.Length; n++)
                    managedArgs[n] = FromJava(values[n], ps[n].ParameterType);
                var result = implementation.Invoke(peer, managedArgs);
                return implementation.ReturnType == typeof(void) ? null : result;
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static Delegate Connector(Type declaringType, string connector)
        {
            if (string.IsNullOrEmpty(connector))
                return null;
            var parts = connector.Split(new[] { ':' }, 2);
            var type = parts.Length > 1 ? Type.GetType(parts[1].Trim(), false) : declaringType;
            for (var t = type; t != null; t = t.BaseType)
            {
                var getter = t.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (getter != null && typeof(Delegate).IsAssignableFrom(getter.ReturnType))
                    return (Delegate)getter.Invoke(null, null);
            }
            return null;
        }

        static IntPtr ToObjectResult(object value)
        {
            return ToHandle(value);
        }

        #endregion

        #region Call*Method

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { CallVirtual(jobject, jmethod, null); }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { CallVirtual(jobject, jmethod, parms); }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { CallVirtual(jobject, jmethod, Copy(jmethod, parms)); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { return ToObjectResult(CallVirtual(jobject, jmethod, null)); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return ToObjectResult(CallVirtual(jobject, jmethod, parms)); }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return ToObjectResult(CallVirtual(jobject, jmethod, Copy(jmethod, parms))); }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { return Convert.ToBoolean(CallVirtual(jobject, jmethod, null)); }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Convert.ToBoolean(CallVirtual(jobject, jmethod, parms)); }
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Convert.ToBoolean(CallVirtual(jobject, jmethod, Copy(jmethod, parms))); }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) { return Convert.ToInt32(CallVirtual(jobject, jmethod, null)); }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Convert.ToInt32(CallVirtual(jobject, jmethod, parms)); }
        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Convert.ToInt32(CallVirtual(jobject, jmethod, Copy(jmethod, parms))); }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) { return Convert.ToInt64(CallVirtual(jobject, jmethod, null)); }
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Convert.ToInt64(CallVirtual(jobject, jmethod, parms)); }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) { return Convert.ToSingle(CallVirtual(jobject, jmethod, null)); }
        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Convert.ToSingle(CallVirtual(jobject, jmethod, parms)); }
        public static unsafe float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { return Convert.ToSingle(CallVirtual(jobject, jmethod, Copy(jmethod, parms))); }
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) { return Convert.ToDouble(CallVirtual(jobject, jmethod, null)); }
        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return Convert.ToDouble(CallVirtual(jobject, jmethod, parms)); }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { CallNonvirtual(jobject, jclass, jmethod, null); }
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { CallNonvirtual(jobject, jclass, jmethod, parms); }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { CallNonvirtual(jobject, jclass, jmethod, Copy(jmethod, parms)); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return ToObjectResult(CallNonvirtual(jobject, jclass, jmethod, null)); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ToObjectResult(CallNonvirtual(jobject, jclass, jmethod, parms)); }
        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return ToObjectResult(CallNonvirtual(jobject, jclass, jmethod, Copy(jmethod, parms))); }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Convert.ToBoolean(CallNonvirtual(jobject, jclass, jmethod, null)); }
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Convert.ToBoolean(CallNonvirtual(jobject, jclass, jmethod, parms)); }
        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Convert.ToBoolean(CallNonvirtual(jobject, jclass, jmethod, Copy(jmethod, parms))); }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Convert.ToInt32(CallNonvirtual(jobject, jclass, jmethod, null)); }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Convert.ToInt32(CallNonvirtual(jobject, jclass, jmethod, parms)); }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Convert.ToSingle(CallNonvirtual(jobject, jclass, jmethod, null)); }
        public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Convert.ToSingle(CallNonvirtual(jobject, jclass, jmethod, parms)); }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) { CallStatic(jclass, jmethod, null); }
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { CallStatic(jclass, jmethod, parms); }
        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { CallStatic(jclass, jmethod, Copy(jmethod, parms)); }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) { return ToObjectResult(CallStatic(jclass, jmethod, null)); }
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ToObjectResult(CallStatic(jclass, jmethod, parms)); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return ToObjectResult(CallStatic(jclass, jmethod, Copy(jmethod, parms))); }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) { return Convert.ToBoolean(CallStatic(jclass, jmethod, null)); }
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Convert.ToBoolean(CallStatic(jclass, jmethod, parms)); }
        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return Convert.ToBoolean(CallStatic(jclass, jmethod, Copy(jmethod, parms))); }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) { return Convert.ToInt32(CallStatic(jclass, jmethod, null)); }
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Convert.ToInt32(CallStatic(jclass, jmethod, parms)); }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod) { return Convert.ToSingle(CallStatic(jclass, jmethod, null)); }
        public static float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return Convert.ToSingle(CallStatic(jclass, jmethod, parms)); }
        public static unsafe float CallStaticFloatMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return Convert.ToSingle(CallStatic(jclass, jmethod, Copy(jmethod, parms))); }

        #endregion

        #region Construction

        /// <summary>Allocates an object of a Java class; FinishCreateInstance runs its constructor.</summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return CreateJavaObject(ClassOf(jclass), null);
        }

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return CreateJavaObject(ClassOf(jclass), null);
        }

        /// <summary>
        /// Allocates the Java object of a managed subclass: an object of the type's wrapper class,
        /// whose methods the managed peer (bound by SetHandle) overrides.
        /// </summary>
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return CreateJavaObject(ClassForType(type), null);
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return CreateJavaObject(ClassForType(type), null);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return CreateJavaObject(GetClass(jniClassName), null);
        }

        public static unsafe IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, JValue* constructorParameters)
        {
            return CreateJavaObject(GetClass(jniClassName), null);
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var m = Member(constructorId);
            RunConstructor(instance, ClassOf(jclass), m.Signature, constructorParameters);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            FinishCreateInstance(instance, jclass, constructorId, Copy(constructorId, constructorParameters));
        }

        /// <summary>
        /// Runs the constructor of the object's class; a wrapper class of a managed type passes
        /// the arguments on to the nearest superclass constructor, as its generated Java does.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            var c = Instance(instance).Class;
            while (c != null && c.FindConstructor(jniCtorSignature) == null && c.Super != null && !c.DeclaresConstructors)
                c = c.Super;
            RunConstructor(instance, c, jniCtorSignature, constructorParameters);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            FinishCreateInstance(instance, jniCtorSignature, Copy(jniCtorSignature, constructorParameters));
        }

        static void RunConstructor(IntPtr instance, JniClass c, string signature, JValue[] args)
        {
            var body = c.FindConstructor(signature);
            if (body == null)
            {
                if (signature == "()V" && !c.DeclaresConstructors)
                    return;
                throw new Java.Lang.NoSuchMethodError(c.Name + ".<init>" + signature + " has no Java-side implementation");
            }
            body(instance, ReadArgs(signature, args));
        }

        #endregion

        #region Fields

        static object ReadField(IntPtr jobject, IntPtr jfieldID)
        {
            var m = Member(jfieldID);
            var inst = Instance(jobject);
            lock (inst.Fields)
            {
                if (inst.Fields.TryGetValue(m.Name, out var value))
                    return value;
                if (inst.Class.FindFieldOwner(m.Name, out var initial) == null)
                    throw new Java.Lang.NoSuchFieldError(inst.Class.Name + "." + m.Name);
                return initial;
            }
        }

        static void WriteField(IntPtr jobject, IntPtr jfieldID, object value)
        {
            var m = Member(jfieldID);
            var inst = Instance(jobject);
            if (inst.Class.FindFieldOwner(m.Name, out _) == null)
                throw new Java.Lang.NoSuchFieldError(inst.Class.Name + "." + m.Name);
            lock (inst.Fields)
                inst.Fields[m.Name] = value;
        }

        static JniClass StaticFieldOwner(IntPtr jclass, IntPtr jfieldID)
        {
            var m = Member(jfieldID);
            var c = (jclass != IntPtr.Zero ? ClassOf(jclass) : m.Class).FindStaticFieldOwner(m.Name);
            if (c == null)
                throw new Java.Lang.NoSuchFieldError(m.Class.Name + "." + m.Name + " (static)");
            return c;
        }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) { return ToHandle(ReadField(jobject, jfieldID)); }
        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) { return Convert.ToBoolean(ReadField(jobject, jfieldID) ?? false); }
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) { return Convert.ToInt32(ReadField(jobject, jfieldID) ?? 0); }
        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) { return Convert.ToInt64(ReadField(jobject, jfieldID) ?? 0L); }
        public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) { return Convert.ToSingle(ReadField(jobject, jfieldID) ?? 0f); }
        /// <summary>
        /// A Java string is stored as its text, so GetObjectField later returns a new string handle
        /// rather than the one that was set. In JNI the field reads back as the same object.
        /// </summary>
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { WriteField(jobject, jfieldID, val == IntPtr.Zero ? null : (object)(GetJavaString(val) ?? (object)val)); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { WriteField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { WriteField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { WriteField(jobject, jfieldID, val); }
        public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) { WriteField(jobject, jfieldID, val); }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) { return ToHandle(StaticFieldOwner(jclass, jfieldID).GetStatic(Member(jfieldID).Name)); }
        public static bool GetStaticBooleanField(IntPtr jclass, IntPtr jfieldID) { return Convert.ToBoolean(StaticFieldOwner(jclass, jfieldID).GetStatic(Member(jfieldID).Name)); }
        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) { return Convert.ToInt32(StaticFieldOwner(jclass, jfieldID).GetStatic(Member(jfieldID).Name)); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { StaticFieldOwner(jclass, jfieldID).SetStatic(Member(jfieldID).Name, val == IntPtr.Zero ? null : (object)(GetJavaString(val) ?? (object)val)); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) { StaticFieldOwner(jclass, jfieldID).SetStatic(Member(jfieldID).Name, val); }
        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { StaticFieldOwner(jclass, jfieldID).SetStatic(Member(jfieldID).Name, val); }

        /// <summary>The text of a Java string handle; null when the handle is some other object.</summary>
        static string GetJavaString(IntPtr handle)
        {
            lock (sync)
                if (objects.TryGetValue(handle, out var inst) && inst.State is string s)
                    return s;
            return Java.Lang.Object.PeekObject(handle) is Java.Lang.String str ? str.ToString() : null;
        }

        #endregion

        #region Arrays

        /// <summary>A Java array of the values (primitives kept, strings and peers as handles).</summary>
        public static IntPtr NewArray<T>(T[] array)
        {
            return NewArray(array, typeof(T));
        }

        public static IntPtr NewArray(Array array, Type elementType)
        {
            if (array == null)
                return IntPtr.Zero;
            var java = new object[array.Length];
            for (int n = 0; n < array.Length; n++)
                java[n] = ToJavaElement(array.GetValue(n));
            // The array object's class is java/lang/Object here, so GetObjectClass and
            // IsInstanceOf see java/lang/Object. JNI would report an array class such as [I. The
            // element type survives only in JavaArrayState.
            return CreateJavaObject(GetClass("java/lang/Object"), new JavaArrayState(elementType, java));
        }

        /// <summary>
        /// A value as the Java side keeps it in arrays and collections: primitives and strings as
        /// they are, other objects as their handle.
        /// </summary>
        public static object ToJavaElement(object value)
        {
            return value == null || value is string || value.GetType().IsPrimitive ? value : ToHandle(value);
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var state = ArrayState(array_ptr);
            var result = Array.CreateInstance(element_type, state.Items.Length);
            for (int n = 0; n < state.Items.Length; n++)
                result.SetValue(FromJava(state.Items[n], element_type), n);
            return result;
        }

        public static T[] GetArray<T>(IntPtr array_ptr)
        {
            return (T[])GetArray(array_ptr, JniHandleOwnership.DoNotTransfer, typeof(T));
        }

        /// <summary>Copies a managed array into a Java array.</summary>
        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (src == null || dest == IntPtr.Zero)
                return;
            var state = ArrayState(dest);
            // Copies only as many elements as both arrays hold. JNI's SetArrayRegion throws
            // ArrayIndexOutOfBoundsException when the source runs past the end of the Java array.
            for (int n = 0; n < src.Length && n < state.Items.Length; n++)
                state.Items[n] = ToJavaElement(src[n]);
        }

        /// <summary>Copies a Java array into a managed array.</summary>
        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (src == IntPtr.Zero || dest == null)
                return;
            var state = ArrayState(src);
            // Likewise stops at the shorter length. JNI's GetArrayRegion throws
            // ArrayIndexOutOfBoundsException when the managed array is longer than the Java one.
            for (int n = 0; n < dest.Length && n < state.Items.Length; n++)
                dest[n] = (T)FromJava(state.Items[n], typeof(T));
        }

        public static int GetArrayLength(IntPtr array_ptr)
        {
            return ArrayState(array_ptr).Items.Length;
        }

        static JavaArrayState ArrayState(IntPtr handle)
        {
            return Instance(handle).State as JavaArrayState ?? throw new InvalidCastException("0x" + handle.ToString("x") + " is no Java array");
        }

        /// <summary>What the Java side keeps for an array: its element type and its elements.</summary>
        public sealed class JavaArrayState : IList
        {
            public JavaArrayState(Type elementType, object[] items)
            {
                ElementType = elementType;
                Items = items;
            }

            public Type ElementType { get; }
            public object[] Items { get; }

            public object this[int index] { get { return Items[index]; } set { Items[index] = value; } }
            public bool IsFixedSize { get { return true; } }
            public bool IsReadOnly { get { return false; } }
            public int Count { get { return Items.Length; } }
            public bool IsSynchronized { get { return false; } }
            public object SyncRoot { get { return Items; } }
            public int Add(object value) { throw new NotSupportedException(); }
            public void Clear() { throw new NotSupportedException(); }
            public bool Contains(object value) { return Items.Contains(value); }
            public void CopyTo(Array array, int index) { Items.CopyTo(array, index); }
            public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
            public int IndexOf(object value) { return Array.IndexOf(Items, value); }
            public void Insert(int index, object value) { throw new NotSupportedException(); }
            public void Remove(object value) { throw new NotSupportedException(); }
            public void RemoveAt(int index) { throw new NotSupportedException(); }
        }

        #endregion

        #region Exceptions

        /// <summary>
        /// Does nothing. Failures in this class are thrown at once as managed exceptions, so no
        /// Java exception is ever pending to clear, unlike under JNI.
        /// </summary>
        public static void ExceptionClear()
        {
        }

        public static IntPtr ExceptionOccurred()
        {
            // Always IntPtr.Zero, whereas JNI returns the pending Java exception. Callers see
            // failures only as the exceptions the calls in this class throw.
            return IntPtr.Zero;
        }

        #endregion
    }
}
