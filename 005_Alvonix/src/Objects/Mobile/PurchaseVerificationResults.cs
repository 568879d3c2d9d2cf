/*
 * Result of verifying a purchase: status, ticket and message, pages left, subscription expiry and
 * type, and the UserSpecialFeatures bits the purchase enables.
 */
using System;

namespace Objects.Mobile
{
	public class PurchaseVerificationResults
	{
		public Enums.PurchaseStatus Status
		{
			get;
			set;
		}
		public int TicketId
		{
			get;
			set;
		}
		public string Message
		{
			get;
			set;
		}
		public int PagesLeft
		{
			get;
			set;
		}
        public DateTime SubscriptionExpiration
        {
            get;
            set;
        }
        public Enums.UserSpecialFeatures EnabledFeatures
        {
            get;
            set;
        }

        public Enums.ProductType SubscriptionType
        {
            get;
            set;
        }
	}
}
