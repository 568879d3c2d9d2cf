/*
 * Holds a fixed snapshot of platform, version, device id and screen metrics. The constructor
 * computes everything from raw pixel sizes and a density factor, and the private setters keep the
 * values unchanged afterwards.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.AccessControl;
using RestSharp;
using Android.Hardware;
using Java.Lang;
using Android.Content;
using Android.Graphics;
using Xamarin.Contacts;
using Android.Media;
using SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Android.OS;
using Android.App;
using Android.Net;
namespace Eltadex.Xamarin.Base.Infrastructure
{
	public class Device
    {
		public string Version { get; private set; }

		public enum Platform
		{
			iOS,
			Android,
		}
		public Platform OS { get; private set; }	

		public string Udid { get; private set; }

		/// <summary>
		/// Screen Heigth in DIP
		/// </summary>
		public double ScreenHeight { get; private set; }

		/// <summary>
		/// Screen Width in DIP
		/// </summary>
		public double ScreenWidth { get; private set; }

		/// <summary>
		/// Screen Height in pixels
		/// </summary>
		public double ScreenHeightPixels { get; private set; }

		/// <summary>
		/// Screen Width in pixels
		/// </summary>
		public double ScreenWidthPixels { get; private set; }

		/// <summary>
		/// Screen Density (dips per inch / 160)
		/// </summary>
		public double Density { get; private set; }

		/// <summary>
		/// Screen width ratio from Iphone4 original screen (640 px)
		/// </summary>
		public double WidthRatioFromIphone { get; private set; }
		
		/// <summary>
		/// Screen height ratio from Iphone4 original screen (960 px)
		/// </summary>
		public double HeightRatioFromIphone { get; private set; }

        /// <summary>
        /// Width and height arrive in pixels and are divided by density to get DIP. For example,
        /// 1080x1920 at density 3 gives 360x640. A density of 0 yields infinite DIP sizes, because
        /// double division does not throw.
        /// </summary>
        public Device(Platform plat, string version, string udid, double screenWidth, double screenHeight, double density)
        {
            Version = version;
            OS = plat;
            Udid = udid;
            ScreenHeightPixels = screenHeight;
            ScreenWidthPixels = screenWidth;
            ScreenHeight = screenHeight / density;
            ScreenWidth = screenWidth / density;
            Density = density;
            
			// The ratios use raw pixels rather than DIP against a 640 by 960 reference; a width of
			// 1080 px gives 1080 / 640 = 1.6875.
			WidthRatioFromIphone = screenWidth / 640;
			HeightRatioFromIphone = screenHeight / 960;
        }
	}
}
