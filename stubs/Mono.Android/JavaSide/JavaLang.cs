// Stand-in for the java.lang and java.util classes of the Java runtime that the JNI stand-in
// hands out: strings, boxed values, and the HashMap, HashSet and ArrayList behind the
// Android.Runtime collection views.
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace JavaSide
{
    static class JavaLang
    {
        internal static void Register()
        {
            JNIEnv.DefineClass("java/lang/String", "java/lang/Object", "java/lang/CharSequence")
                .Method("toString", "()Ljava/lang/String;", (self, a) => self)
                .Method("length", "()I", (self, a) => JNIEnv.GetString(self, JniHandleOwnership.DoNotTransfer).Length);
            JNIEnv.DefineClass("java/lang/Number", "java/lang/Object");
            JNIEnv.DefineClass("java/lang/Integer", "java/lang/Number");
            JNIEnv.DefineClass("java/lang/Long", "java/lang/Number");
            JNIEnv.DefineClass("java/lang/Boolean", "java/lang/Object");
        }
    }

    static class JavaUtil
    {
        internal static void Register()
        {
            // Only the no-argument constructor and size() exist here; in Java, HashMap, HashSet
            // and ArrayList also have put, add and get, and extend AbstractMap, AbstractSet and
            // AbstractList, not Object directly.
            JNIEnv.DefineClass("java/util/HashMap", "java/lang/Object", "java/util/Map")
                .Constructor("()V", (self, a) => { JNIEnv.Instance(self).State = new Dictionary<object, object>(); return null; })
                .Method("size", "()I", (self, a) => JNIEnv.GetJavaState<IDictionary>(self).Count);
            JNIEnv.DefineClass("java/util/HashSet", "java/lang/Object", "java/util/Set")
                .Constructor("()V", (self, a) => { JNIEnv.Instance(self).State = new HashSet<object>(); return null; })
                .Method("size", "()I", (self, a) => JNIEnv.GetJavaState<ICollection<object>>(self).Count);
            JNIEnv.DefineClass("java/util/ArrayList", "java/lang/Object", "java/util/List")
                .Constructor("()V", (self, a) => { JNIEnv.Instance(self).State = new List<object>(); return null; })
                .Method("size", "()I", (self, a) => JNIEnv.GetJavaState<IList>(self).Count);
        }
    }
}
