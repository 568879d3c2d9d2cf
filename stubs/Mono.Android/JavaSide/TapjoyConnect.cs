// Stand-in for Tapjoy's Android SDK (com.tapjoy.TapjoyConnect) as the app reaches it through the
// 004 binding: a plain ad service. Connecting succeeds, the app's user id and earned-points
// notifier are kept, the offer wall has no offers (it is recorded as shown and earns nothing), no
// points are ever earned, and the shutdown event is recorded.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace JavaSide
{
    public static class TapjoyConnect
    {
        const string Class = "com/tapjoy/TapjoyConnect";

        sealed class Connection
        {
            public IntPtr Context, EarnedPointsNotifier;
            public string AppId, SecretKey, UserId;
            public float CurrencyMultiplier = 1f;
        }

        static IntPtr instance;

        /// <summary>The currency ids of the offer walls the app opened, in order (each empty: no offers).</summary>
        public static List<string> OfferWallsShown { get; } = new List<string>();

        /// <summary>How many shutdown events the app sent.</summary>
        public static int ShutDownEvents { get; private set; }

        internal static void Register()
        {
            JNIEnv.DefineClass(Class, "java/lang/Object")
                .Static("requestTapjoyConnect", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", (cls, a) =>
                    RequestTapjoyConnect((IntPtr)a[0], JNIEnv.GetString((IntPtr)a[1], JniHandleOwnership.DoNotTransfer), JNIEnv.GetString((IntPtr)a[2], JniHandleOwnership.DoNotTransfer)))
                .Static("getTapjoyConnectInstance", "()L" + Class + ";", (cls, a) => instance)
                .Method("getAppID", "()Ljava/lang/String;", (self, a) => State(self).AppId)
                .Method("getUserID", "()Ljava/lang/String;", (self, a) => State(self).UserId)
                .Method("setUserID", "(Ljava/lang/String;)V", (self, a) => { State(self).UserId = JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer); return null; })
                .Method("setEarnedPointsNotifier", "(Lcom/tapjoy/TapjoyEarnedPointsNotifier;)V", (self, a) => { State(self).EarnedPointsNotifier = (IntPtr)a[0]; return null; })
                .Method("showOffersWithCurrencyID", "(Ljava/lang/String;Z)V", (self, a) =>
                {
                    lock (OfferWallsShown)
                        OfferWallsShown.Add(JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer));
                    return null;
                })
                .Method("sendShutDownEvent", "()V", (self, a) => { ShutDownEvents++; return null; });
        }

        static Connection State(IntPtr self)
        {
            return JNIEnv.GetJavaState<Connection>(self);
        }

        /// <summary>Connects (always succeeds) and keeps the one TapjoyConnect instance.</summary>
        static bool RequestTapjoyConnect(IntPtr context, string appId, string secretKey)
        {
            if (instance == IntPtr.Zero)
                instance = JNIEnv.NewGlobalRef(JNIEnv.CreateJavaObject(Class, new Connection()));
            var state = State(instance);
            state.Context = context;
            state.AppId = appId;
            state.SecretKey = secretKey;
            return true;
        }
    }
}
