/*
 * Wraps an existing Java featured-app offer object so managed code can read and write its public
 * fields through JNI instead of keeping its own copies. Each property looks up its JNI field ID on
 * first use, caches it in a static field, and then reads or writes the field on the Java instance
 * behind base.Handle. The Java class reference is resolved through class_ref, which every field
 * lookup and the constructor share. Instances come either from the parameterless constructor,
 * which builds a new Java object, or from the protected constructor, which adopts a reference
 * passed in.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy
{
	//
	// Summary:
	//     Class that represents the featured app offer in Tapjoy.
	[global::Android.Runtime.RegisterAttribute("com/tapjoy/TapjoyFeaturedAppObject", DoNotGenerateAcw = true)]
	public class TapjoyFeaturedAppObject : Java.Lang.Object
	{
		//
		// Summary:
		//     The amount of virtual currency the user will receive for downloading the featured
		//     app.
		[global::Android.Runtime.RegisterAttribute("amount")]
		public int Amount
		{
			get
			{
				// A zero ID means the field has not been looked up yet; after the first access,
				// every later get or set on any instance reuses the cached ID, so only the first
				// call goes through GetFieldID.
				if (amount_jfieldId == IntPtr.Zero)
				{
					// "I" is the JNI type signature for a Java int, so it must match the Java
					// field's declared type for the lookup to succeed.
					amount_jfieldId = JNIEnv.GetFieldID(class_ref, "amount", "I");
				}
				// The value is read from the Java object on every access, so setting Amount = 5
				// and reading it back gives 5 because both touch the same Java field, not a
				// managed copy.
				return JNIEnv.GetIntField(base.Handle, amount_jfieldId);
			}
			set
			{
				if (amount_jfieldId == IntPtr.Zero)
				{
					amount_jfieldId = JNIEnv.GetFieldID(class_ref, "amount", "I");
				}
				JNIEnv.SetField(base.Handle, amount_jfieldId, value);
			}
		}
		//
		// Summary:
		//     The cost of the featured app
		[global::Android.Runtime.RegisterAttribute("cost")]
		public string Cost
		{
			get
			{
				if (cost_jfieldId == IntPtr.Zero)
				{
					// "Ljava/lang/String;" is the JNI signature for a java.lang.String field, and
					// the other string properties below repeat this pattern with their own cached
					// ID.
					cost_jfieldId = JNIEnv.GetFieldID(class_ref, "cost", "Ljava/lang/String;");
				}
				// GetObjectField returns a local JNI reference to the Java string.
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, cost_jfieldId);
				// TransferLocalRef hands that local reference to GetString, which converts it to a
				// managed string and takes over releasing it, so no DeleteLocalRef is needed here.
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (cost_jfieldId == IntPtr.Zero)
				{
					cost_jfieldId = JNIEnv.GetFieldID(class_ref, "cost", "Ljava/lang/String;");
				}
				// NewString creates a new Java string and returns a local reference that this
				// setter owns.
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, cost_jfieldId, value2);
				// Once SetField has stored the string, the Java field holds its own reference, so
				// the local one is released at once. Without this step, each assignment would
				// leave one local reference behind, and the local reference table has a limited
				// size.
				JNIEnv.DeleteLocalRef(value2);
			}
		}
		//
		// Summary:
		//     The description of the featured app.
		[global::Android.Runtime.RegisterAttribute("description")]
		public string Description
		{
			get
			{
				if (description_jfieldId == IntPtr.Zero)
				{
					description_jfieldId = JNIEnv.GetFieldID(class_ref, "description", "Ljava/lang/String;");
				}
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, description_jfieldId);
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (description_jfieldId == IntPtr.Zero)
				{
					description_jfieldId = JNIEnv.GetFieldID(class_ref, "description", "Ljava/lang/String;");
				}
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, description_jfieldId, value2);
				JNIEnv.DeleteLocalRef(value2);
			}
		}
		//
		// Summary:
		//     The full-screen image URL
		[global::Android.Runtime.RegisterAttribute("fullScreenAdURL")]
		public string FullScreenAdURL
		{
			get
			{
				if (fullScreenAdURL_jfieldId == IntPtr.Zero)
				{
					fullScreenAdURL_jfieldId = JNIEnv.GetFieldID(class_ref, "fullScreenAdURL", "Ljava/lang/String;");
				}
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, fullScreenAdURL_jfieldId);
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (fullScreenAdURL_jfieldId == IntPtr.Zero)
				{
					fullScreenAdURL_jfieldId = JNIEnv.GetFieldID(class_ref, "fullScreenAdURL", "Ljava/lang/String;");
				}
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, fullScreenAdURL_jfieldId, value2);
				JNIEnv.DeleteLocalRef(value2);
			}
		}
		//
		// Summary:
		//     The thumbnail image URL
		[global::Android.Runtime.RegisterAttribute("iconURL")]
		public string IconURL
		{
			get
			{
				if (iconURL_jfieldId == IntPtr.Zero)
				{
					iconURL_jfieldId = JNIEnv.GetFieldID(class_ref, "iconURL", "Ljava/lang/String;");
				}
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, iconURL_jfieldId);
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (iconURL_jfieldId == IntPtr.Zero)
				{
					iconURL_jfieldId = JNIEnv.GetFieldID(class_ref, "iconURL", "Ljava/lang/String;");
				}
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, iconURL_jfieldId, value2);
				JNIEnv.DeleteLocalRef(value2);
			}
		}
		//
		// Summary:
		//     The maximum number of times we want to show the featured app offer if the user
		//     has not yet downloaded it.
		[global::Android.Runtime.RegisterAttribute("maxTimesToDisplayThisApp")]
		public int MaxTimesToDisplayThisApp
		{
			get
			{
				if (maxTimesToDisplayThisApp_jfieldId == IntPtr.Zero)
				{
					// This uses the same lazy lookup as Amount; because it is an int field, the
					// value is passed directly with no string conversion.
					maxTimesToDisplayThisApp_jfieldId = JNIEnv.GetFieldID(class_ref, "maxTimesToDisplayThisApp", "I");
				}
				return JNIEnv.GetIntField(base.Handle, maxTimesToDisplayThisApp_jfieldId);
			}
			set
			{
				if (maxTimesToDisplayThisApp_jfieldId == IntPtr.Zero)
				{
					maxTimesToDisplayThisApp_jfieldId = JNIEnv.GetFieldID(class_ref, "maxTimesToDisplayThisApp", "I");
				}
				JNIEnv.SetField(base.Handle, maxTimesToDisplayThisApp_jfieldId, value);
			}
		}
		//
		// Summary:
		//     The name of the featured application
		[global::Android.Runtime.RegisterAttribute("name")]
		public string Name
		{
			get
			{
				if (name_jfieldId == IntPtr.Zero)
				{
					name_jfieldId = JNIEnv.GetFieldID(class_ref, "name", "Ljava/lang/String;");
				}
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, name_jfieldId);
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (name_jfieldId == IntPtr.Zero)
				{
					name_jfieldId = JNIEnv.GetFieldID(class_ref, "name", "Ljava/lang/String;");
				}
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, name_jfieldId, value2);
				JNIEnv.DeleteLocalRef(value2);
			}
		}
		//
		// Summary:
		//     The URL for clicking on the featured app image.
		[global::Android.Runtime.RegisterAttribute("redirectURL")]
		public string RedirectURL
		{
			get
			{
				if (redirectURL_jfieldId == IntPtr.Zero)
				{
					redirectURL_jfieldId = JNIEnv.GetFieldID(class_ref, "redirectURL", "Ljava/lang/String;");
				}
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, redirectURL_jfieldId);
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (redirectURL_jfieldId == IntPtr.Zero)
				{
					redirectURL_jfieldId = JNIEnv.GetFieldID(class_ref, "redirectURL", "Ljava/lang/String;");
				}
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, redirectURL_jfieldId, value2);
				JNIEnv.DeleteLocalRef(value2);
			}
		}
		//
		// Summary:
		//     The store ID of the featured app.
		[global::Android.Runtime.RegisterAttribute("storeID")]
		public string StoreID
		{
			get
			{
				if (storeID_jfieldId == IntPtr.Zero)
				{
					storeID_jfieldId = JNIEnv.GetFieldID(class_ref, "storeID", "Ljava/lang/String;");
				}
				IntPtr @object = JNIEnv.GetObjectField(base.Handle, storeID_jfieldId);
				return JNIEnv.GetString(@object, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (storeID_jfieldId == IntPtr.Zero)
				{
					storeID_jfieldId = JNIEnv.GetFieldID(class_ref, "storeID", "Ljava/lang/String;");
				}
				IntPtr value2 = JNIEnv.NewString(value);
				JNIEnv.SetField(base.Handle, storeID_jfieldId, value2);
				JNIEnv.DeleteLocalRef(value2);
			}
		}

		/// <summary>
		/// FindClass stores the resolved handle in java_class_handle through the ref argument and
		/// reuses it on later calls, so field and constructor lookups in this class share one class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/tapjoy/TapjoyFeaturedAppObject", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the Java.Lang.Object base which Java class
		/// and managed type this binding stands for, which lets a subclass be told apart from this
		/// exact type.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(TapjoyFeaturedAppObject);
			}
		}

		/// <summary>
		/// This constructor wraps a Java object that already exists; transfer tells the base how to
		/// treat ownership of the given reference.
		/// </summary>
		protected TapjoyFeaturedAppObject(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		//
		// Summary:
		//     Creates a new TapjoyFeaturedAppObject
		[global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
		public TapjoyFeaturedAppObject()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so no second instance is
			// created.
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}
			// When a managed subclass is being constructed, the Java object is created from the
			// subclass's runtime type with the "()V" (no-argument, void) signature, instead of
			// from this class's cached constructor ID.
			if (base.GetType() != typeof(TapjoyFeaturedAppObject))
			{
				base.SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				// Creation is split in two steps: StartCreateInstance allocates the object, and
				// SetHandle stores its handle before FinishCreateInstance runs the constructor, so
				// the managed wrapper is already attached when the Java constructor runs.
				JNIEnv.FinishCreateInstance(base.Handle, "()V", new JValue[0]);
				return;
			}
			// The no-argument constructor ID is looked up once and then reused for later instances
			// of exactly this type.
			if (id_ctor == IntPtr.Zero)
			{
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			}
			base.SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(base.Handle, class_ref, id_ctor, new JValue[0]);
		}

		/// <summary>
		/// These are the cached JNI field IDs, one per property, and each stays zero until its
		/// property is first read or written. They are static because a field ID belongs to the
		/// class, not to one instance.
		/// </summary>
		private static IntPtr amount_jfieldId;

		private static IntPtr cost_jfieldId;

		private static IntPtr description_jfieldId;

		private static IntPtr fullScreenAdURL_jfieldId;

		private static IntPtr iconURL_jfieldId;

		private static IntPtr maxTimesToDisplayThisApp_jfieldId;

		private static IntPtr name_jfieldId;

		private static IntPtr redirectURL_jfieldId;

		private static IntPtr storeID_jfieldId;

		/// <summary>
		/// class_ref fills this field through FindClass; it is internal, so other code in this
		/// assembly can see it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// This holds the method ID of the Java no-argument constructor, set on the first
		/// construction of an exact TapjoyFeaturedAppObject.
		/// </summary>
		private static IntPtr id_ctor;
	}
}
