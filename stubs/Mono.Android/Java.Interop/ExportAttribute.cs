// Stand-in for Java.Interop.ExportAttribute of Mono.Android: names a managed method that Java
// code may call (002's web view bridge exports FireNativeEvent to its page's script).
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed partial class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}
