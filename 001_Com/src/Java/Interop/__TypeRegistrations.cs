/*
 * Registers Java package-to-type mappings with TypeManager, here with both arrays empty so nothing
 * is added, and Lookup turns a Java type name into a managed Type or null.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;

namespace Java.Interop {
	class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{ },
				new Converter<string, Type>[]{ }
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type   = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return Type.GetType (type);
		}
	}
}
