using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Java.Lang;

using Objects.Mobile;
using static Objects.Enums;

using Alvonix.Droid.Activities;

using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin.Controls;
using Alvonix.Objects;
using Application = Android.App.Application;

namespace Alvonix.Droid.Adapters
{
  /// <summary>
  /// Represents the store's listview adapter.
  /// </summary>
  public class StoreProductListAdapter : ListViewAdapter<MobileProduct>
  {
    /// <summary>
    /// The tag key under which a view's holder is stored.
    /// </summary>
    private const int HolderTag = -519;

    /// <summary>
    /// the holders.
    /// </summary>
    private readonly List<ProductViewHolder> _lHolders = new List<ProductViewHolder>();

    /// <summary>
    /// The store.
    /// </summary>
    private readonly MobileStoreActions _store;

    /// <summary>
    /// Disposes of resources.
    /// </summary>
    /// <param name="disposing">Determines if the adapter was disposed by the user or a method.</param>
    protected override void Dispose(bool disposing)
    {
      // Each holder wraps the managed peers of its row's child views, so they are released here
      // along with the adapter.
      foreach (ProductViewHolder holder in _lHolders)
      {
        holder.Dispose();
      }

      _lHolders.Clear();

      base.Dispose(disposing);
    }
    

    /// <summary>
    /// Initializes a new instance of the <see cref="StoreProductListAdapter"/> class. 
    /// </summary>
    /// <param name="handle">
    /// The handle.
    /// </param>
    /// <param name="transfer">
    /// The transfer.
    /// </param>
    public StoreProductListAdapter(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
      : base(handle, transfer)
    {
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="StoreProductListAdapter"/> class. 
    /// </summary>
    /// <param name="ctx">
    /// The activit.
    /// </param>
    /// <param name="items">
    /// The items.
    /// </param>
    /// <param name="store">
    /// The store.
    /// </param>
    public StoreProductListAdapter(Activity ctx, List<MobileProduct> items, MobileStoreActions store) : base(ctx, items)
    {
      _store = store;
      // Rows are recycled: every field set below must be set on every call, or a reused row keeps
      // the previous product's text, visibility or icon.
      GetViewFunction = (i, convertView, viewGroup) =>
      {
        LinearLayout view = convertView as LinearLayout;
        MobileProduct product = items[i];
          
        // Create the product view.
        if (view == null)
        {
          // The holder is built only when a new row is inflated; a recycled row already carries
          // one under HolderTag.
          view = (LinearLayout)Inflater.Inflate(Resource.Layout.StoreProductListItem, viewGroup, false);

          ProductViewHolder holder = new ProductViewHolder
          {
            Sale = view.FindViewById<TextView>(Resource.Id.tvSaleTag),
            Description = view.FindViewById<TextView>(Resource.Id.tvDescription),
            Name = view.FindViewById<TextView>(Resource.Id.tvProductName),
            Price = view.FindViewById<TextView>(Resource.Id.tvPrice),
            AlekPrice = view.FindViewById<TextView>(Resource.Id.tvAlekPrice),
            Icon = view.FindViewById<ImageView>(Resource.Id.ivProductImage)
          };
          // Keeping the holder in _lHolders lets Dispose release it later.
          _lHolders.Add(holder);
          
          // The strike-through flag is part of the row's layout setup, so it is set once here
          // rather than on each bind.
          holder.AlekPrice.PaintFlags = PaintFlags.StrikeThruText;

          view.SetTag(HolderTag, holder);
        }
        
        // A recycled row may have shown a product with an icon, so the icon is first reset to
        // transparent and made visible.
        ProductViewHolder h = (ProductViewHolder)view.GetTag(HolderTag);
        h.Icon.Visibility = ViewStates.Visible;
        h.Icon.SetImageResource(Android.Resource.Color.Transparent);

        if (product.IsOnSale)
        {
          // Both the struck-through price and the sale tag appear only for products on sale.
          h.AlekPrice.Visibility = h.Sale.Visibility = ViewStates.Visible;
          h.Sale.AnimateOpacity(int.MaxValue, 0.2f, 1.0f, 1500);
          if (product.Price > 0)
          {
            // The struck-through price is the current price raised by 20%; a price of 10 shows as
            // 12.00 after the symbol.
            h.AlekPrice.Text = product.Symbol + " " + (product.Price * 1.2m).ToString("F");
          }
          else
          {
            // A free product on sale has no meaningful higher price, so only the sale tag stays
            // visible.
            h.AlekPrice.Visibility = ViewStates.Gone;
          }
        }
        else
        {
          h.AlekPrice.Visibility = h.Sale.Visibility = ViewStates.Gone;
          // Clearing the animation matters because a recycled row may still be pulsing from an
          // earlier on-sale product.
          h.Sale.ClearAnimation();
        }
        
        h.Description.Text = _store.GetProductDestription(product);
        h.Name.Text = MobileStoreActions.GetProductName(product);

        // Special cases.
        switch (product.Id)
        {
          // Negative ids pick fixed icons; a product that also has a StoreId may still have this
          // icon replaced below.
          case -1:
            h.Icon.SetImageResource(Resource.Drawable.no_ads);
            break;
          case -2:
            h.Icon.SetImageResource(Resource.Drawable.sendEmail);
            break;
          case -3:
            h.Icon.SetImageResource(Resource.Drawable.continueFromLastPosition);
            break;
        }
        
        // Set price.
        h.Price.Text = product.Price == 0 ? Android.App.Application.Context.GetString(Resource.String.free) : product.PriceString;
        
        // Set icon.
        if (!string.IsNullOrEmpty(product.StoreId))
        {
          // An upgrade subscription always gets the gold icon, whatever its own tier.
          if (product.Type == ProductType.SubscriptionBronze && !product.Properties.HasFlag(ProductProperties.UpgradeSubscription))
          {
            h.Icon.SetImageResource(Resource.Drawable.bronze_s); 
          }
          else if (product.Type == ProductType.SubscriptionSilver && !product.Properties.HasFlag(ProductProperties.UpgradeSubscription))
          {
            h.Icon.SetImageResource(Resource.Drawable.silver_s);
          }
          else if (product.Type == ProductType.SubscriptionGold || product.Properties.HasFlag(ProductProperties.UpgradeSubscription))
          {
            h.Icon.SetImageResource(Resource.Drawable.gold_s);
          }
          else if (product.Type == ProductType.Pages)
          {
            h.Icon.SetImageResource(Resource.Drawable.pages_s);
          }
        }
        
        // When no branch matches, the icon stays transparent because of the reset above.
        return view;
      };
    }

    /// <summary>
    /// Represents the product's holder class.
    /// </summary>
    class ProductViewHolder : Object
    {
      #region Fields

      /// <summary>
      /// Gets or sets the sale image
      /// </summary>
      public TextView Sale { get; set; }
      
      /// <summary>
      /// Gets or sets the description.
      /// </summary>
      /// <value>
      /// The description.
      /// </value>
      public TextView Description { get; set; }

      /// <summary>
      /// Gets or sets the name.
      /// </summary>
      /// <value>
      /// The name.
      /// </value>
      public TextView Name { get; set; }

      /// <summary>
      /// Gets or sets the price.
      /// </summary>
      /// <value>
      /// The price.
      /// </value>
      public TextView Price { get; set; }

      /// <summary>
      /// Gets or sets the alek price.
      /// </summary>
      /// <value>
      /// The alek price.
      /// </value>
      public TextView AlekPrice { get; set; }

      /// <summary>
      /// Gets or sets the icon.
      /// </summary>
      /// <value>
      /// The icon.
      /// </value>
      public ImageView Icon { get; set; }

      #region Overrides of Object

      /// <summary>
      /// Disposes of resources.
      /// </summary>
      /// <param name="disposing">Determines of the holder got disposed or is finalizing.</param>
      protected override void Dispose(bool disposing)
      {
        // Every holder is built with all six views, so none of these references is null here.
        Sale.Dispose();
        Description.Dispose();
        Name.Dispose();
        Price.Dispose();
        AlekPrice.Dispose();
        Icon.Dispose();

        base.Dispose(disposing);
      }

      #endregion
      #endregion
    }
  }
}
