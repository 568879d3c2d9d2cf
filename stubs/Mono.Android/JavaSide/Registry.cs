// The Java side of the JNI stand-in: Java classes that no Android SDK or vendor jar supplies here,
// written as plain stand-ins (each file says what it stands in for). JNIEnv registers them all
// before the first JNI call, so the bindings find them without the app doing anything.
namespace JavaSide
{
    public static partial class Registry
    {
        internal static void RegisterAll()
        {
            JavaLang.Register();
            JavaUtil.Register();
            AmazonPurchasing.Register();
            TapjoyConnect.Register();
        }
    }
}
