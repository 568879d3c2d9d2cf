using Newtonsoft.Json;

namespace Objects.Mobile
{
	/// <summary>
	/// A product of the store as the server lists it. Name, description and prices are replaced by
	/// the app store's own values once the app store answers (MobileStoreActions.InitiateProducts).
	/// </summary>
	public class MobileProduct
	{
		/// <summary>
		/// Products the app shows under its own localized names and descriptions.
		/// </summary>
		public const int APP_SUBSCRIPITON_PRODUCT_ID = 1;
		public const int TTS_SUBSCRIPITON_PRODUCT_ID = 2;
		public const int PAGES_BLOCK_PRODUCT_ID = 3;

		/// <summary>
		/// The server's id; negative ids are the MobileStore items that are not real products.
		/// </summary>
		public int Id { get; set; }
		/// <summary>
		/// The SKU in the app store; null for items that are not sold there.
		/// </summary>
		public string StoreId { get; set; }
		public string Name { get; set; }
		public string Destription { get; set; }
		/// <summary>
		/// The price formatted by the app store, with its currency.
		/// </summary>
		public string PriceString { get; set; }
		public string Symbol { get; set; }
		public decimal Price { get; set; }
		/// <summary>
		/// The product's amount (pages of a block, days of a subscription) that its localized
		/// description is formatted with.
		/// </summary>
		public string Data { get; set; }
		/// <summary>
		/// Bit flags; several properties can be set together.
		/// </summary>
		public Enums.ProductProperties Properties { get; set; }
		public Enums.ProductType Type { get; set; }

		/// <summary>
		/// This is the Android app, so only the Android sale flag counts.
		/// </summary>
		[JsonIgnore]
		public bool IsOnSale
		{
			get { return Properties.HasFlag(Enums.ProductProperties.OnSaleAndroid); }
		}
	}
}
