/*
 * Gives managed code four read-only string properties of a Java item, each fetched from the Java
 * object through JNI whenever it is read. Every getter resolves the Java class once through
 * class_ref, looks up and caches its method ID on first use, then calls the Java getter virtually
 * or nonvirtually depending on the runtime type.
 */
using System;

using Android.Runtime;

namespace Com.Amazon.Inapp.Purchasing {
	[global::Android.Runtime.Register ("com/amazon/inapp/purchasing/Item", DoNotGenerateAcw=true)]
	public class Item : global::Java.Lang.Object {
		/// <summary>
		/// Starts zero and is filled by JNIEnv.FindClass on the first class_ref read, so the lookup
		/// by class name happens only once.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/inapp/purchasing/Item", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Item); }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java Item it already holds; transfer says whether the
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getDescription;
		public virtual string Description {
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				if (id_getDescription == IntPtr.Zero)
					id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
				// For a managed subclass, the nonvirtual call runs Java getDescription itself, so
				// an override of Description that calls base does not loop back into itself.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPrice;
		public virtual string Price {
			[Register ("getPrice", "()Ljava/lang/String;", "GetGetPriceHandler")]
			get {
				if (id_getPrice == IntPtr.Zero)
					id_getPrice = JNIEnv.GetMethodID (class_ref, "getPrice", "()Ljava/lang/String;");
				// Price arrives as a Java string; GetString copies it into a .NET string and, with
				// TransferLocalRef, frees the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPrice), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getPrice), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getSku;
		public virtual string Sku {
			[Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
			get {
				if (id_getSku == IntPtr.Zero)
					id_getSku = JNIEnv.GetMethodID (class_ref, "getSku", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSku), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSku), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTitle;
		public virtual string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
