/*
 * Exercises InAppPurchase's connect, buy and product-detail calls against the local purchasing
 * service. Each test that needs a connection first awaits Connect through Connected. Callbacks are
 * turned into awaited tasks through a TaskCompletionSource, so a callback that never comes fails
 * by timeout instead of hanging the run. The service reports a purchase as failed and unknown SKUs
 * as unavailable. An item added with AddItem before connecting comes back with its SKU, title,
 * description and price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Amazon.Billing.Eltadex;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>
    /// 001's InAppPurchase through the Amazon binding, the JNI stand-in and the local (unpaid)
    /// purchasing service. The service answers its one registered observer, so every test that
    /// registers one belongs to this collection.
    /// </summary>
    [Collection("Amazon purchasing service")]
    public class AmazonPurchasingTests
    {
        /// <summary>
        /// Upper bound on every wait: WaitAsync throws a TimeoutException once it passes, which
        /// fails the test.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Builds the purchase object on a fresh activity and asserts that Connect yields true, so
        /// a test that depends on a live connection stops here if connecting fails.
        /// </summary>
        static async Task<InAppPurchase> Connected()
        {
            var iap = new InAppPurchase(new Android.App.Activity());
            Assert.True(await iap.Connect().WaitAsync(Wait));
            return iap;
        }

        [Fact]
        public async Task ConnectCompletesThroughTheService()
        {
            var iap = new InAppPurchase(new Android.App.Activity());
            Assert.False(iap.IsConnected);

            Assert.True(await iap.Connect().WaitAsync(Wait));

            Assert.True(iap.IsConnected);
        }

        [Fact]
        public async Task BuyItemReportsAFailedPurchase()
        {
            var iap = await Connected();
            // The callback uses TrySetResult, not SetResult, so a repeated callback does not
            // throw.
            var answer = new TaskCompletionSource<PurchaseResponse>();

            iap.BuyItem("com.example.pages100", r => answer.TrySetResult(r));

            var response = await answer.Task.WaitAsync(Wait);
            // With no payment made, the purchase comes back failed, keeps the requested SKU and
            // carries no token.
            Assert.Equal(InAppPurchase.PurchaseStatus.Failed, response.Status);
            Assert.Equal("com.example.pages100", response.SKU);
            Assert.Null(response.Token);
        }

        [Fact]
        public async Task GetProductDetailsReportsEverySkuUnavailable()
        {
            var iap = await Connected();
            var answer = new TaskCompletionSource<Tuple<List<Com.Amazon.Inapp.Purchasing.Item>, List<string>>>();

            iap.GetProductDetails(new List<string> { "sku.a", "sku.b" }, (items, unavailable) => answer.TrySetResult(Tuple.Create(items, unavailable)));

            var result = await answer.Task.WaitAsync(Wait);
            Assert.Empty(result.Item1);
            // The test does not rely on the order of the unavailable list, so it is sorted before
            // being compared.
            Assert.Equal(new[] { "sku.a", "sku.b" }, result.Item2.ToArray().OrderBy(s => s));
        }
    
        [Fact]
        public async Task GetProductDetailsReportsAnItemOnSaleWithItsData()
        {
            // The item is added before Connect, and the request mixes it with an unknown SKU, so
            // the answer splits into one item and one unavailable SKU.
            JavaSide.AmazonPurchasing.AddItem("sku.onsale", "100 pages", "One hundred pages", "1.99");
            var iap = await Connected();
            var answer = new TaskCompletionSource<Tuple<List<Com.Amazon.Inapp.Purchasing.Item>, List<string>>>();

            iap.GetProductDetails(new List<string> { "sku.onsale", "sku.c" }, (items, unavailable) => answer.TrySetResult(Tuple.Create(items, unavailable)));

            var result = await answer.Task.WaitAsync(Wait);
            var item = Assert.Single(result.Item1);
            Assert.Equal(new[] { "sku.onsale", "100 pages", "One hundred pages", "1.99" }, new[] { item.Sku, item.Title, item.Description, item.Price });
            Assert.Equal(new[] { "sku.c" }, result.Item2);
        }
    }
}
