// Stand-in for Java.Interop.TypeManager of Mono.Android: maps Java class names to managed types.
// The bindings' Java.Interop.__TypeRegistrations tables (RegisterPackages / LookupTypeMapping) are
// loaded from every assembly the first time a name is looked up, as the runtime does at start;
// names no table holds are found through the types' [Register] attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    public static partial class TypeManager
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>>();
        static readonly Dictionary<string, Type> registered = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            if (packages == null || lookups == null || packages.Length != lookups.Length)
                throw new ArgumentException("packages and lookups must be parallel arrays");
            lock (sync)
                for (int i = 0; i < packages.Length; i++)
                {
                    if (!TypeManager.packages.TryGetValue(packages[i], out var list))
                        TypeManager.packages[packages[i]] = list = new List<Converter<string, Type>>();
                    list.Add(lookups[i]);
                }
        }

        /// <summary>
        /// The managed type name of an entry "jni/Name:Managed.Name" for javaType, or null. The
        /// tables name nested types with '/'; the name is given back with '+' so Type.GetType finds
        /// it. The entries are searched one by one: a table need not be sorted in any order.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            if (mappings == null || javaType == null)
                return null;
            var prefix = javaType + ":";
            foreach (var entry in mappings)
                if (entry.StartsWith(prefix, StringComparison.Ordinal))
                    return entry.Substring(prefix.Length).Replace('/', '+');
            return null;
        }

        /// <summary>The managed type bound to a Java class name (class before interface), or null.</summary>
        public static Type FindManagedType(string jniName)
        {
            Scan();
            var slash = jniName.LastIndexOf('/');
            var package = slash < 0 ? "" : jniName.Substring(0, slash);
            List<Converter<string, Type>> lookups;
            lock (sync)
                lookups = packages.TryGetValue(package, out var l) ? l.ToList() : null;
            if (lookups != null)
                foreach (var lookup in lookups)
                {
                    var t = lookup(jniName);
                    if (t != null)
                        return t;
                }
            lock (sync)
                return registered.TryGetValue(jniName, out var type) ? type : null;
        }

        /// <summary>
        /// Loads the tables and [Register] names of every assembly that binds Java (references
        /// Mono.Android), once per assembly.
        /// </summary>
        static void Scan()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                lock (sync)
                {
                    if (scanned.Contains(assembly))
                        continue;
                    scanned.Add(assembly);
                }
                if (assembly.IsDynamic)
                    continue;
                var name = assembly.GetName().Name;
                if (name != "Mono.Android" && !assembly.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                {
                    var r = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (r == null || !typeof(IJavaObject).IsAssignableFrom(type) || type.IsGenericTypeDefinition)
                        continue;
                    var jni = r.Name.Replace('.', '/');
                    lock (sync)
                    {
                        // A class wins over an interface or an invoker of the same name.
                        if (registered.TryGetValue(jni, out var had) && !had.IsInterface && !had.Name.EndsWith("Invoker", StringComparison.Ordinal))
                            continue;
                        if (had == null || !type.Name.EndsWith("Invoker", StringComparison.Ordinal))
                            registered[jni] = type;
                    }
                }
                var registrations = assembly.GetType("Java.Interop.__TypeRegistrations", false);
                registrations?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(null, null);
            }
        }
    }
}
