/*
 * Describes this device: the constructor reads id and version from Instances.DeviceInfo and always
 * sets Platform to Android.
 */
using System;
using Eltadex.Xamarin;

namespace Objects.Mobile
{
	public class MobileDevice
	{
		public Enums.Platform Platform
		{
			get;
			set;
		}
		public string Udid
		{
			get;
			set;
		}
		public string Version
		{
			get;
			set;
		}
		public MobileDevice ()
		{
			Udid = Instances.DeviceInfo.Udid;
			Version = Instances.DeviceInfo.Version;
			Platform = Enums.Platform.Android;
		}
	}
}
