// Stand-in for Amazon's in-app purchasing service as the app reaches it through the 001 binding:
// com.amazon.inapp.purchasing (PurchasingManager, PurchasingObserver, Item and the response
// objects) and the jar's com.amazon.payments.AppPurchasingObserver with its PurchaseDataStorage,
// which turns the service's responses into AppPurchasingObserverListener calls. The service
// answers the user id request with a local user, knows the SKUs of the store's catalogue
// (Data/store.json, beside the server stand-in's settings; every other SKU is reported
// unavailable unless a test's own call puts it on sale), and fails every purchase: nothing is
// ever paid. Answers come later, on the main thread, through the registered observer, as
// Amazon's service sends them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Android.Runtime;

namespace JavaSide
{
    public static class AmazonPurchasing
    {
        /// <summary>The user the local service answers the user id request with.</summary>
        public const string LocalUserId = "LocalUser";

        const string Purchasing = "com/amazon/inapp/purchasing/";
        const string Payments = "com/amazon/payments/";
        const string ListenerSig = "L" + Payments + "AppPurchasingObserverListener;";

        static IntPtr observer;

        /// <summary>
        /// The SKUs on sale: the store's catalogue (its prices in US dollars, without the
        /// symbol), and any a test's own call puts in (AddItem). Nothing is ever bought: a
        /// purchase fails even for these.
        /// </summary>
        static readonly Dictionary<string, Item> catalogue = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "store.json")))["Products"].AsArray()
            .ToDictionary(p => (string)p["Sku"], p => new Item { Sku = (string)p["Sku"], Title = (string)p["Title"], Description = (string)p["Description"], Price = (string)p["Price"] });

        /// <summary>Puts an item on sale (for a test's own use): item data requests then report it.</summary>
        public static void AddItem(string sku, string title, string description, string price)
        {
            lock (catalogue)
                catalogue[sku] = new Item { Sku = sku, Title = title, Description = description, Price = price };
        }
        static int lastRequest;

        #region Java-side state

        sealed class GetUserIdResponse { public string RequestId, Status, UserId; }
        sealed class ItemDataResponse { public string RequestId, Status; public Dictionary<object, object> Items; public HashSet<object> UnavailableSkus; }
        sealed class PurchaseResponse { public string RequestId, Status, UserId, Sku, Token; }
        sealed class Item { public string Sku, Title, Description, Price; }
        sealed class Observer { public IntPtr Context, Storage, Listener; public bool IsSandboxMode; }
        sealed class PurchaseData { public string RequestId, RequestState, PurchaseToken; public bool IsPurchaseTokenFulfilled; }

        /// <summary>What PurchaseDataStorage keeps (in the app's preferences on a phone): one record per request id.</summary>
        static readonly Dictionary<string, PurchaseData> storage = new Dictionary<string, PurchaseData>();

        #endregion

        internal static void Register()
        {
            // The response classes here define no methods, so getters such as getRequestId, which
            // Amazon's response classes have, cannot be called; only the observer below reads
            // their state.
            JNIEnv.DefineClass(Purchasing + "GetUserIdResponse", "java/lang/Object");
            JNIEnv.DefineClass(Purchasing + "ItemDataResponse", "java/lang/Object");
            JNIEnv.DefineClass(Purchasing + "PurchaseResponse", "java/lang/Object");
            // Amazon's PurchasingManager also has initiatePurchaseUpdatesRequest; none is defined
            // below, so no PurchaseUpdatesResponse is ever sent here.
            JNIEnv.DefineClass(Purchasing + "PurchaseUpdatesResponse", "java/lang/Object");
            // Amazon's Item also has getItemType and getSmallIconUrl, and its price carries the
            // currency symbol; this one has only these four getters.
            JNIEnv.DefineClass(Purchasing + "Item", "java/lang/Object")
                .Method("getSku", "()Ljava/lang/String;", (self, a) => JNIEnv.GetJavaState<Item>(self).Sku)
                .Method("getTitle", "()Ljava/lang/String;", (self, a) => JNIEnv.GetJavaState<Item>(self).Title)
                .Method("getDescription", "()Ljava/lang/String;", (self, a) => JNIEnv.GetJavaState<Item>(self).Description)
                .Method("getPrice", "()Ljava/lang/String;", (self, a) => JNIEnv.GetJavaState<Item>(self).Price);

            JNIEnv.DefineClass(Purchasing + "PurchasingObserver", "java/lang/Object")
                .Constructor("(Landroid/content/Context;)V", (self, a) => { State(self).Context = (IntPtr)a[0]; return null; });

            JNIEnv.DefineClass(Purchasing + "PurchasingManager", "java/lang/Object")
                .Static("registerObserver", "(L" + Purchasing + "PurchasingObserver;)V", (cls, a) => { RegisterObserver((IntPtr)a[0]); return null; })
                .Static("initiateGetUserIdRequest", "()Ljava/lang/String;", (cls, a) => InitiateGetUserIdRequest())
                .Static("initiateItemDataRequest", "(Ljava/util/Set;)Ljava/lang/String;", (cls, a) => InitiateItemDataRequest((IntPtr)a[0]))
                .Static("initiatePurchaseRequest", "(Ljava/lang/String;)Ljava/lang/String;", (cls, a) => InitiatePurchaseRequest(JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer)));

            JNIEnv.DefineClass(Payments + "AppPurchasingObserver", Purchasing + "PurchasingObserver")
                .Constructor("(Landroid/app/Activity;L" + Payments + "AppPurchasingObserver$PurchaseDataStorage;)V", (self, a) =>
                {
                    var state = State(self);
                    state.Context = (IntPtr)a[0];
                    state.Storage = (IntPtr)a[1];
                    return null;
                })
                .Method("setListener", "(" + ListenerSig + ")V", (self, a) => { State(self).Listener = (IntPtr)a[0]; return null; })
                .Method("onSdkAvailable", "(Z)V", (self, a) => { State(self).IsSandboxMode = (bool)a[0]; return null; })
                .Method("onGetUserIdResponse", "(L" + Purchasing + "GetUserIdResponse;)V", (self, a) => { OnGetUserIdResponse(State(self), JNIEnv.GetJavaState<GetUserIdResponse>((IntPtr)a[0])); return null; })
                .Method("onItemDataResponse", "(L" + Purchasing + "ItemDataResponse;)V", (self, a) => { OnItemDataResponse(State(self), JNIEnv.GetJavaState<ItemDataResponse>((IntPtr)a[0])); return null; })
                .Method("onPurchaseResponse", "(L" + Purchasing + "PurchaseResponse;)V", (self, a) => { OnPurchaseResponse(State(self), JNIEnv.GetJavaState<PurchaseResponse>((IntPtr)a[0])); return null; });

            // This storage ignores its Activity and keeps every record in one static in-memory
            // dictionary, which is empty at each process start, whereas the app's preferences on a
            // phone survive a restart.
            JNIEnv.DefineClass(Payments + "AppPurchasingObserver$PurchaseDataStorage", "java/lang/Object")
                .Constructor("(Landroid/app/Activity;)V", (self, a) => null)
                .Method("getAllRequestIds", "()Ljava/util/Set;", (self, a) =>
                {
                    lock (storage)
                        return new JavaSet<string>(storage.Keys.ToList());
                })
                .Method("newPurchaseData", "(Ljava/lang/String;)L" + Payments + "AppPurchasingObserver$PurchaseData;", (self, a) =>
                {
                    var requestId = JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer);
                    lock (storage)
                    {
                        if (!storage.TryGetValue(requestId, out var data))
                            storage[requestId] = data = new PurchaseData { RequestId = requestId, RequestState = "SENT" };
                        return Copy(data);
                    }
                })
                .Method("getPurchaseData", "(Ljava/lang/String;)L" + Payments + "AppPurchasingObserver$PurchaseData;", (self, a) =>
                {
                    var requestId = JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer);
                    lock (storage)
                        return storage.TryGetValue(requestId, out var data) ? Copy(data) : IntPtr.Zero;
                })
                .Method("setPurchaseTokenFulfilled", "(Ljava/lang/String;)V", (self, a) =>
                {
                    var token = JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer);
                    lock (storage)
                        foreach (var data in storage.Values.Where(d => token != null && d.PurchaseToken == token))
                            data.IsPurchaseTokenFulfilled = true;
                    return null;
                })
                .Method("setRequestStateFulfilled", "(Ljava/lang/String;)V", (self, a) =>
                {
                    var requestId = JNIEnv.GetString((IntPtr)a[0], JniHandleOwnership.DoNotTransfer);
                    lock (storage)
                        if (storage.TryGetValue(requestId, out var data))
                            data.RequestState = "FULFILLED";
                    return null;
                });

            JNIEnv.DefineClass(Payments + "AppPurchasingObserver$PurchaseData", "java/lang/Object")
                .Method("getRequestState", "()Ljava/lang/String;", (self, a) => JNIEnv.GetJavaState<PurchaseData>(self).RequestState)
                .Method("getPurchaseToken", "()Ljava/lang/String;", (self, a) => JNIEnv.GetJavaState<PurchaseData>(self).PurchaseToken)
                .Method("isPurchaseTokenFulfilled", "()Z", (self, a) => JNIEnv.GetJavaState<PurchaseData>(self).IsPurchaseTokenFulfilled);
        }

        static Observer State(IntPtr self)
        {
            var inst = JNIEnv.Instance(self);
            lock (inst)
                return (Observer)(inst.State ?? (inst.State = new Observer()));
        }

        static IntPtr Copy(PurchaseData data)
        {
            return JNIEnv.CreateJavaObject(Payments + "AppPurchasingObserver$PurchaseData", new PurchaseData
            {
                RequestId = data.RequestId,
                RequestState = data.RequestState,
                PurchaseToken = data.PurchaseToken,
                IsPurchaseTokenFulfilled = data.IsPurchaseTokenFulfilled,
            });
        }

        static string NewRequestId()
        {
            // Request ids here are "1", "2" and so on, counted from process start; Amazon's are
            // opaque unique strings.
            return Interlocked.Increment(ref lastRequest).ToString();
        }

        #region PurchasingManager

        static void RegisterObserver(IntPtr purchasingObserver)
        {
            observer = purchasingObserver;
            // The local service is not the live Appstore, so it says it runs in sandbox mode.
            Send("onSdkAvailable", "(Z)V", true);
        }

        static string InitiateGetUserIdRequest()
        {
            var requestId = NewRequestId();
            var response = new GetUserIdResponse { RequestId = requestId, Status = "SUCCESSFUL", UserId = LocalUserId };
            Send("onGetUserIdResponse", "(L" + Purchasing + "GetUserIdResponse;)V", JNIEnv.CreateJavaObject(Purchasing + "GetUserIdResponse", response));
            return requestId;
        }

        /// <summary>Reports the SKUs on sale with their data, and every other SKU asked for as unavailable.</summary>
        static string InitiateItemDataRequest(IntPtr skus)
        {
            var requestId = NewRequestId();
            var items = new Dictionary<object, object>();
            var unavailable = new HashSet<object>();
            foreach (string sku in JNIEnv.GetJavaState<HashSet<object>>(skus) ?? new HashSet<object>())
            {
                Item item;
                lock (catalogue)
                    catalogue.TryGetValue(sku, out item);
                if (item != null)
                    items[sku] = JNIEnv.CreateJavaObject(Purchasing + "Item", item);
                else
                    unavailable.Add(sku);
            }
            var response = new ItemDataResponse
            {
                RequestId = requestId,
                Status = unavailable.Count == 0 ? "SUCCESSFUL" : "SUCCESSFUL_WITH_UNAVAILABLE_SKUS",
                Items = items,
                UnavailableSkus = unavailable,
            };
            Send("onItemDataResponse", "(L" + Purchasing + "ItemDataResponse;)V", JNIEnv.CreateJavaObject(Purchasing + "ItemDataResponse", response));
            return requestId;
        }

        /// <summary>Nothing is paid here: every purchase fails.</summary>
        static string InitiatePurchaseRequest(string sku)
        {
            var requestId = NewRequestId();
            // A SKU outside the catalogue gets FAILED too, where Amazon's service answers
            // INVALID_SKU.
            var response = new PurchaseResponse { RequestId = requestId, Status = "FAILED", UserId = LocalUserId, Sku = sku };
            Send("onPurchaseResponse", "(L" + Purchasing + "PurchaseResponse;)V", JNIEnv.CreateJavaObject(Purchasing + "PurchaseResponse", response));
            return requestId;
        }

        /// <summary>Calls the registered observer later, on the main thread; nothing without one.</summary>
        static void Send(string name, string signature, params object[] args)
        {
            var target = observer;
            if (target == IntPtr.Zero)
                return;
            MainThread.Post(() => JNIEnv.CallMethod(target, name, signature, args));
        }

        #endregion

        #region AppPurchasingObserver

        static void OnGetUserIdResponse(Observer self, GetUserIdResponse response)
        {
            if (self.Listener == IntPtr.Zero)
                return;
            if (response.Status == "SUCCESSFUL")
                JNIEnv.CallMethod(self.Listener, "onGetUserIdResponseSuccessful", "(Ljava/lang/String;Z)V", response.UserId, self.IsSandboxMode);
            else
                JNIEnv.CallMethod(self.Listener, "onGetUserIdResponseFailed", "(Ljava/lang/String;)V", response.RequestId);
        }

        static void OnItemDataResponse(Observer self, ItemDataResponse response)
        {
            if (self.Listener == IntPtr.Zero)
                return;
            if (response.Status == "FAILED")
            {
                JNIEnv.CallMethod(self.Listener, "onItemDataResponseFailed", "(Ljava/lang/String;)V", response.RequestId);
                return;
            }
            var items = JNIEnv.CreateJavaObject("java/util/HashMap", new Dictionary<object, object>(response.Items));
            var unavailable = JNIEnv.CreateJavaObject("java/util/HashSet", new HashSet<object>(response.UnavailableSkus));
            JNIEnv.CallMethod(self.Listener, "onItemDataResponseSuccessful", "(Ljava/util/Map;Ljava/util/Set;)V", items, unavailable);
        }

        static void OnPurchaseResponse(Observer self, PurchaseResponse response)
        {
            lock (storage)
                if (storage.TryGetValue(response.RequestId, out var data))
                {
                    data.RequestState = "RECEIVED";
                    // This service never sets Token, so a stored record's token stays null; Amazon
                    // puts one in the receipt of a successful purchase.
                    data.PurchaseToken = response.Token;
                }
            if (self.Listener == IntPtr.Zero)
                return;
            const string two = "(Ljava/lang/String;Ljava/lang/String;)V";
            switch (response.Status)
            {
                case "SUCCESSFUL":
                    JNIEnv.CallMethod(self.Listener, "onPurchaseResponseSuccess", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", response.UserId, response.Sku, response.Token);
                    break;
                case "ALREADY_ENTITLED":
                    JNIEnv.CallMethod(self.Listener, "onPurchaseResponseAlreadyEntitled", two, response.UserId, response.Sku);
                    break;
                case "INVALID_SKU":
                    JNIEnv.CallMethod(self.Listener, "onPurchaseResponseInvalidSKU", two, response.RequestId, response.Sku);
                    break;
                default:
                    JNIEnv.CallMethod(self.Listener, "onPurchaseResponseFailed", two, response.RequestId, response.Sku);
                    break;
            }
        }

        #endregion
    }
}
