// Stand-in for org.json.JSONObject of the Android platform, as the 004 binding names it (MRAID
// listener and bridge parameters): a Java object the bindings wrap and pass on.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public partial class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
