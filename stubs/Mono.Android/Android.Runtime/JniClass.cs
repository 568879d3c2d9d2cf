// Stand-in for the Java virtual machine behind JNI (part of the Android.Runtime JNI stand-in): a
// Java class as the stand-in knows it - its name, superclass and interfaces, and the methods,
// constructors and fields that a Java-side stand-in (stubs/Mono.Android/JavaSide) gives it.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    /// <summary>
    /// The body of a Java method written by a Java-side stand-in. <paramref name="self"/> is the
    /// object's handle (the class handle for a static method); <paramref name="args"/> holds one
    /// value per parameter of the signature: primitives boxed, references as their handle
    /// (IntPtr). The result is null for void, a boxed primitive, or for a reference an IntPtr, a
    /// string (becomes a new Java string) or an IJavaObject.
    /// </summary>
    public delegate object JniMethod(IntPtr self, object[] args);

    public sealed partial class JniClass
    {
        readonly Dictionary<string, JniMethod> methods = new Dictionary<string, JniMethod>();
        readonly Dictionary<string, JniMethod> staticMethods = new Dictionary<string, JniMethod>();
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        readonly Dictionary<string, object> staticFields = new Dictionary<string, object>();

        internal JniClass(string name, IntPtr handle)
        {
            Name = name;
            Handle = handle;
            Interfaces = new List<JniClass>();
        }

        /// <summary>The JNI name, e.g. "com/tapjoy/TapjoyConnect".</summary>
        public string Name { get; }
        public IntPtr Handle { get; }
        public JniClass Super { get; internal set; }
        public List<JniClass> Interfaces { get; }
        public bool IsInterface { get; internal set; }

        /// <summary>Gives the class an instance method.</summary>
        public JniClass Method(string name, string signature, JniMethod body)
        {
            lock (methods)
                methods[name + signature] = body;
            return this;
        }

        /// <summary>Gives the class a static method.</summary>
        public JniClass Static(string name, string signature, JniMethod body)
        {
            lock (staticMethods)
                staticMethods[name + signature] = body;
            return this;
        }

        /// <summary>Gives the class a constructor; the body gets the new object's handle.</summary>
        public JniClass Constructor(string signature, JniMethod body)
        {
            return Method("<init>", signature, body);
        }

        /// <summary>Declares an instance field and the value a new object starts with.</summary>
        public JniClass Field(string name, object initial)
        {
            lock (fields)
                fields[name] = initial;
            return this;
        }

        /// <summary>Declares a static field with its value.</summary>
        public JniClass StaticField(string name, object value)
        {
            lock (staticFields)
                staticFields[name] = value;
            return this;
        }

        /// <summary>True when this class is <paramref name="other"/>, extends or implements it.</summary>
        public bool IsAssignableTo(JniClass other)
        {
            if (other == null)
                return false;
            if (other == this || other.Name == "java/lang/Object")
                return true;
            if (Super != null && Super.IsAssignableTo(other))
                return true;
            foreach (var i in Interfaces)
                if (i.IsAssignableTo(other))
                    return true;
            return false;
        }

        /// <summary>The Java-side body of name+signature in this class or the nearest superclass.</summary>
        internal JniMethod FindMethod(string name, string signature)
        {
            for (var c = this; c != null; c = c.Super)
                lock (c.methods)
                    if (c.methods.TryGetValue(name + signature, out var body))
                        return body;
            return null;
        }

        /// <summary>A constructor declared by this very class (constructors are not inherited).</summary>
        internal JniMethod FindConstructor(string signature)
        {
            lock (methods)
                return methods.TryGetValue("<init>" + signature, out var body) ? body : null;
        }

        internal bool DeclaresConstructors
        {
            get { lock (methods) foreach (var k in methods.Keys) if (k.StartsWith("<init>", StringComparison.Ordinal)) return true; return false; }
        }

        internal JniMethod FindStaticMethod(string name, string signature)
        {
            for (var c = this; c != null; c = c.Super)
                lock (c.staticMethods)
                    if (c.staticMethods.TryGetValue(name + signature, out var body))
                        return body;
            return null;
        }

        /// <summary>The class in the chain that declares an instance field, or null.</summary>
        internal JniClass FindFieldOwner(string name, out object initial)
        {
            for (var c = this; c != null; c = c.Super)
                lock (c.fields)
                    if (c.fields.TryGetValue(name, out initial))
                        return c;
            initial = null;
            return null;
        }

        internal JniClass FindStaticFieldOwner(string name)
        {
            for (var c = this; c != null; c = c.Super)
                lock (c.staticFields)
                    if (c.staticFields.ContainsKey(name))
                        return c;
            return null;
        }

        internal object GetStatic(string name)
        {
            lock (staticFields)
                return staticFields[name];
        }

        internal void SetStatic(string name, object value)
        {
            lock (staticFields)
                staticFields[name] = value;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A Java object living on the Java side: its class, its fields and the state its stand-in keeps.</summary>
    public sealed class JavaInstance
    {
        internal JavaInstance(JniClass @class, object state)
        {
            Class = @class;
            State = state;
            Fields = new Dictionary<string, object>();
        }

        public JniClass Class { get; internal set; }

        /// <summary>What the Java-side stand-in keeps for this object (a string for java/lang/String).</summary>
        public object State { get; set; }

        public Dictionary<string, object> Fields { get; }
    }
}
