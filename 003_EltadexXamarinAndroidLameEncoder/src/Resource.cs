/*
 * Build-generated table of Android resource ids for this assembly, with warning 1591 for missing
 * XML doc comments turned off. Each nested class and the outer class call
 * ResourceIdManager.UpdateIdValues from a static constructor.
 */
#pragma warning disable 1591

namespace Eltadex.Xamarin.Android.LameEncoder
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public Resource()
        {
        }
        
        public class Attribute
        {
            
            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute()
            {
            }
        }
        
        public class String
        {
            
            // aapt resource value: 0x7F020001
            public static int ApplicationName = 2130837505;
            
            // aapt resource value: 0x7F020000
            public static int Hello = 2130837504;
            
            /// <summary>
            /// The static constructor runs before any field here is first used. The fields are not
            /// readonly, so they stay assignable at run time.
            /// </summary>
            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String()
            {
            }
        }
    }
}
#pragma warning restore 1591
