// Stand-in for the Xamarin.Android runtime (Android.Runtime in Mono.Android): the attributes,
// enums and interfaces the bindings and the app name, and the resource id manager.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        DoNotRegister = 16,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; set; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Android runs the app's Resource.UpdateIdValues() once so that the libraries' Resource
    /// fields get the app's final ids. The app is the loaded assembly whose Resource class has
    /// that method.
    /// </summary>
    public static class ResourceIdManager
    {
        static bool updated;

        public static void UpdateIdValues()
        {
            if (updated)
                return;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var resource = types.FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null);
                if (resource == null)
                    continue;
                updated = true;
                resource.GetMethod("UpdateIdValues").Invoke(null, null);
                return;
            }
        }
    }
}
