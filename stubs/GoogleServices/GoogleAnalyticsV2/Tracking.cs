// Stand-in for the Google Analytics v2 binding (EasyTracker, Tracker, Transaction of
// Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking) as the app calls it. Nothing is sent
// anywhere: the tracker records the screens started and stopped, the events and the transactions,
// so a test can read what the app reported.
using System.Collections.Generic;

namespace Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking
{
    /// <summary>
    /// One event as the app reported it.
    /// </summary>
    public partial class TrackedEvent
    {
        public string Category { get; set; }
        public string Action { get; set; }
        public string Label { get; set; }
        public long Value { get; set; }
    }

    public partial class Tracker
    {
        readonly List<TrackedEvent> events = new List<TrackedEvent>();
        readonly List<Transaction> transactions = new List<Transaction>();

        public IList<TrackedEvent> Events
        {
            get { lock (events) return events.ToArray(); }
        }

        public IList<Transaction> Transactions
        {
            get { lock (transactions) return transactions.ToArray(); }
        }

        /// <summary>
        /// Only appends the event to the list that Events returns; the Google Analytics Tracker
        /// sends each event as a hit to the analytics service.
        /// </summary>
        public void SendEventAsync(string category, string action, string label, long value)
        {
            lock (events)
                events.Add(new TrackedEvent { Category = category, Action = action, Label = label, Value = value });
        }

        /// <summary>
        /// The transaction is only kept, by reference, for Transactions to return; Google Analytics
        /// sends it as a hit. Items added to it afterwards therefore still show up in the kept
        /// transaction.
        /// </summary>
        public void SendTransaction(Transaction transaction)
        {
            lock (transactions)
                transactions.Add(transaction);
        }
    }

    /// <summary>
    /// The app-wide tracker and the screen timing the activities report to it.
    /// </summary>
    public partial class EasyTracker
    {
        static readonly EasyTracker instance = new EasyTracker();
        static readonly Tracker tracker = new Tracker();

        readonly List<string> activeScreens = new List<string>();

        public static EasyTracker Instance
        {
            get { return instance; }
        }

        public static Tracker Tracker
        {
            get { return tracker; }
        }

        /// <summary>
        /// The classes of the activities started and not yet stopped.
        /// </summary>
        public IList<string> ActiveScreens
        {
            get { lock (activeScreens) return activeScreens.ToArray(); }
        }

        public void ActivityStart(global::Android.App.Activity activity)
        {
            lock (activeScreens)
                activeScreens.Add(activity.GetType().FullName);
        }

        public void ActivityStop(global::Android.App.Activity activity)
        {
            lock (activeScreens)
                activeScreens.Remove(activity.GetType().FullName);
        }
    }

    public partial class Transaction
    {
        readonly List<Item> items = new List<Item>();

        Transaction(Builder builder)
        {
            TransactionId = builder.TransactionId;
            TotalCostInMicros = builder.TotalCostInMicros;
            Affiliation = builder.Affiliation;
            TotalTaxInMicros = builder.TotalTaxInMicros;
            ShippingCostInMicros = builder.ShippingCostInMicros;
        }

        public string TransactionId { get; private set; }
        public long TotalCostInMicros { get; private set; }
        public string Affiliation { get; private set; }
        public long TotalTaxInMicros { get; private set; }
        public long ShippingCostInMicros { get; private set; }

        public IList<Item> Items
        {
            get { return items.AsReadOnly(); }
        }

        public void AddItem(Item item)
        {
            items.Add(item);
        }

        public partial class Builder
        {
            public Builder(string transactionId, long totalCostInMicros)
            {
                TransactionId = transactionId;
                TotalCostInMicros = totalCostInMicros;
            }

            internal string TransactionId { get; private set; }
            internal long TotalCostInMicros { get; private set; }
            internal string Affiliation { get; private set; }
            internal long TotalTaxInMicros { get; private set; }
            internal long ShippingCostInMicros { get; private set; }

            public Builder SetAffiliation(string affiliation)
            {
                Affiliation = affiliation;
                return this;
            }

            public Builder SetTotalTaxInMicros(long totalTaxInMicros)
            {
                TotalTaxInMicros = totalTaxInMicros;
                return this;
            }

            public Builder SetShippingCostInMicros(long shippingCostInMicros)
            {
                ShippingCostInMicros = shippingCostInMicros;
                return this;
            }

            public Transaction Build()
            {
                return new Transaction(this);
            }
        }

        public partial class Item
        {
            Item(Builder builder)
            {
                Sku = builder.Sku;
                Name = builder.Name;
                PriceInMicros = builder.PriceInMicros;
                Quantity = builder.Quantity;
                ProductCategory = builder.ProductCategory;
            }

            public string Sku { get; private set; }
            public string Name { get; private set; }
            public long PriceInMicros { get; private set; }
            public long Quantity { get; private set; }
            public string ProductCategory { get; private set; }

            public partial class Builder
            {
                public Builder(string sku, string name, long priceInMicros, long quantity)
                {
                    Sku = sku;
                    Name = name;
                    PriceInMicros = priceInMicros;
                    Quantity = quantity;
                }

                internal string Sku { get; private set; }
                internal string Name { get; private set; }
                internal long PriceInMicros { get; private set; }
                internal long Quantity { get; private set; }
                internal string ProductCategory { get; private set; }

                public Builder SetProductCategory(string productCategory)
                {
                    ProductCategory = productCategory;
                    return this;
                }

                public Item Build()
                {
                    return new Item(this);
                }
            }
        }
    }
}
