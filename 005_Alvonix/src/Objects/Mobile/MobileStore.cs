/*
 * Store contents from the settings: products, an HTML template for product descriptions, and
 * constants for special offer ids and analytics categories.
 */
using System.Collections.Generic;

namespace Objects.Mobile
{
	public class MobileStore
	{
		public const int FACEBOOK_POST_ID = -1;
		public const int TAPJOY_ID = -2;
		public const int PLUS_ONE_ID = -3;
		public const int CUPON_ID = -4;

		public const string CUPON_ANALYTICS_CATEGORY = "CuponRedeemed";
        public const string FACEBOOK_ANALYTICS_CATEGORY = "FacebookPost";
        public const string SUBSCRIPTION_PROMOTION_ANALYTICS_CATEGORY = "SubscriptionPromotionDialog-";

        public const string NOT_ENOUGH_CREDITS_ANALYTICS_CATEGORY = "store_not_enough_credits_popup";
        public const string TRANSACTION_FAILED_ANALYTICS_CATEGORY = "store_transaction_failed";

        

		public List<MobileProduct> Products
		{
			get;
			set;
		}

		public string ProductDescriptionHtmlTemplate {
			get;
			set;
		}

        /// <summary>
        /// Returns the index of the first product that has Subscription plus either promotion flag,
        /// or -1 when none does, as List.FindIndex reports. A product with PromotionAndroid |
        /// Subscription (1056) matches; PromotionApple alone does not. Products must not be null.
        /// </summary>
        public int GetPromotionSubscriptionIndex()
        {
            return Products.FindIndex(t => (t.Properties.HasFlag(Enums.ProductProperties.PromotionApple) ||
                                             t.Properties.HasFlag(Enums.ProductProperties.PromotionAndroid)) &&
                                            t.Properties.HasFlag(Enums.ProductProperties.Subscription));
        }
	}
}
