/*
 * Wraps the Java class com.tapjoy.TJPoints so managed code can create it, read a locally stored
 * points total, and ask the Java object to award, spend, fetch or save points and to accept
 * notifier callbacks. Each Java method has three linked parts. A cached method ID is used to call
 * from managed code into Java. A static n_ function is what Java calls back through when a managed
 * subclass overrides the member. A Get...Handler connector, named by the Register attribute, lets
 * the runtime build that callback delegate. The class handle and every ID are looked up lazily on
 * first use and then shared by all instances.
 */
using System;
using Android.Runtime;

namespace Eltadex.Xamarin.Android.Libs.Tapjoy {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']"
	[global::Android.Runtime.Register ("com/tapjoy/TJPoints", DoNotGenerateAcw=true)]
	public class TJPoints : global::Java.Lang.Object {
		/// <summary>
		/// Cache slot for the JNI class reference. It stays zero until class_ref first runs, and
		/// FindClass fills it through the ref argument.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// When java_class_handle is already set, FindClass returns it; otherwise it looks
				// the class up by its JNI name and stores the result.
				return JNIEnv.FindClass ("com/tapjoy/TJPoints", ref java_class_handle);
			}
		}

		/// <summary>
		/// The binding base class uses ThresholdClass and ThresholdType together to decide when a
		/// call must bypass Java virtual dispatch. Both point at TJPoints itself, not at any
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every bound member compares this against GetType() to tell an exact TJPoints instance
		/// from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TJPoints); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether this
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected TJPoints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID, looked up once on the first direct TJPoints construction and shared
		/// afterwards.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/constructor[@name='TJPoints' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public TJPoints (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance must be of that subclass's generated
				// Java type. It is therefore created from GetType() and the signature, not from
				// the TJPoints class and the cached ID.
				if (GetType () != typeof (TJPoints)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and the constructor call are split. StartCreateInstance returns
					// the handle, SetHandle adopts it, and FinishCreateInstance runs the Java
					// constructor with the same Context argument after the handle is attached.
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// TransferLocalRef hands the new local reference over to this object's handle; p0
				// is passed as the single Context argument.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate once built; the static field keeps it reachable for the
		/// lifetime of the class.
		/// </summary>
		static Delegate cb_getLocalTapPointsTotal;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on LocalTapPointsTotal. The runtime finds it
		/// by that name, so nothing calls it directly; it builds the delegate once and then returns
		/// the same instance.
		/// </summary>
		static Delegate GetGetLocalTapPointsTotalHandler ()
		{
			if (cb_getLocalTapPointsTotal == null)
				cb_getLocalTapPointsTotal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalTapPointsTotal);
			return cb_getLocalTapPointsTotal;
		}

		/// <summary>
		/// Entry point when Java invokes getLocalTapPointsTotal on a peer whose managed type
		/// overrides the property. It maps the Java this back to its managed wrapper and returns
		/// the managed value.
		/// </summary>
		static int n_GetLocalTapPointsTotal (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming JNI reference owned by the Java caller.
			TJPoints __this = GetObject<TJPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocalTapPointsTotal;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLocalTapPointsTotal with signature ()I, meaning no arguments and an int
		/// result.
		/// </summary>
		static IntPtr id_getLocalTapPointsTotal;
		public virtual unsafe int LocalTapPointsTotal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/method[@name='getLocalTapPointsTotal' and count(parameter)=0]"
			[Register ("getLocalTapPointsTotal", "()I", "GetGetLocalTapPointsTotalHandler")]
			get {
				// Two threads racing here both obtain the same ID, so the repeated assignment
				// changes nothing.
				if (id_getLocalTapPointsTotal == IntPtr.Zero)
					id_getLocalTapPointsTotal = JNIEnv.GetMethodID (class_ref, "getLocalTapPointsTotal", "()I");
				// When the object is exactly TJPoints, a normal virtual call is made. For a
				// subclass, the call is nonvirtual against the TJPoints class. A virtual call
				// would reach the subclass's Java override, which calls back into the managed
				// override; if that override calls base, the calls would loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLocalTapPointsTotal);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, id_getLocalTapPointsTotal);
			}
		}

		/// <summary>
		/// Cached delegate for the awardTapPoints callback, kept alive the same way as
		/// cb_getLocalTapPointsTotal.
		/// </summary>
		static Delegate cb_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_;
#pragma warning disable 0169
		static Delegate GetAwardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_Handler ()
		{
			if (cb_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ == null)
				cb_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_AwardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_);
			return cb_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_;
		}

		/// <summary>
		/// Java-to-managed path for awardTapPoints. p0 arrives as a plain int, while the notifier
		/// arrives as a JNI reference and is turned into a managed interface wrapper before the
		/// virtual AwardTapPoints runs.
		/// </summary>
		static void n_AwardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			TJPoints __this = GetObject<TJPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no jnienv argument; ownership of native_p1 stays with
			// the caller.
			ITapjoyAwardPointsNotifier p1 = GetObject<ITapjoyAwardPointsNotifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AwardTapPoints (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for awardTapPoints(int, TapjoyAwardPointsNotifier); the signature string must
		/// match the Java method exactly for GetMethodID to find it.
		/// </summary>
		static IntPtr id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/method[@name='awardTapPoints' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tapjoy.TapjoyAwardPointsNotifier']]"
		[Register ("awardTapPoints", "(ILcom/tapjoy/TapjoyAwardPointsNotifier;)V", "GetAwardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_Handler")]
		public virtual unsafe void AwardTapPoints (int p0, ITapjoyAwardPointsNotifier p1)
		{
			if (id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ == IntPtr.Zero)
				id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_ = JNIEnv.GetMethodID (class_ref, "awardTapPoints", "(ILcom/tapjoy/TapjoyAwardPointsNotifier;)V");
			// Uses the same dispatch choice as LocalTapPointsTotal. Arguments are wrapped in
			// JValue in declaration order: the int amount first, then the notifier's Java
			// reference.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_awardTapPoints_ILcom_tapjoy_TapjoyAwardPointsNotifier_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached delegate for the getTapPoints callback.
		/// </summary>
		static Delegate cb_getTapPoints_Lcom_tapjoy_TapjoyNotifier_;
#pragma warning disable 0169
		static Delegate GetGetTapPoints_Lcom_tapjoy_TapjoyNotifier_Handler ()
		{
			if (cb_getTapPoints_Lcom_tapjoy_TapjoyNotifier_ == null)
				cb_getTapPoints_Lcom_tapjoy_TapjoyNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetTapPoints_Lcom_tapjoy_TapjoyNotifier_);
			return cb_getTapPoints_Lcom_tapjoy_TapjoyNotifier_;
		}

		static void n_GetTapPoints_Lcom_tapjoy_TapjoyNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TJPoints __this = GetObject<TJPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming notifier reference to its managed interface without taking
			// ownership.
			ITapjoyNotifier p0 = GetObject<ITapjoyNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetTapPoints (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTapPoints(TapjoyNotifier), which has a void result.
		/// </summary>
		static IntPtr id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/method[@name='getTapPoints' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyNotifier']]"
		[Register ("getTapPoints", "(Lcom/tapjoy/TapjoyNotifier;)V", "GetGetTapPoints_Lcom_tapjoy_TapjoyNotifier_Handler")]
		public virtual unsafe void GetTapPoints (ITapjoyNotifier p0)
		{
			if (id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_ == IntPtr.Zero)
				id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_ = JNIEnv.GetMethodID (class_ref, "getTapPoints", "(Lcom/tapjoy/TapjoyNotifier;)V");
			// The call returns nothing; any result reaches managed code only through the notifier
			// p0, if the Java side invokes it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_getTapPoints_Lcom_tapjoy_TapjoyNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for saveTapPointsTotal callbacks.
		/// </summary>
		static Delegate cb_saveTapPointsTotal_I;
#pragma warning disable 0169
		static Delegate GetSaveTapPointsTotal_IHandler ()
		{
			if (cb_saveTapPointsTotal_I == null)
				cb_saveTapPointsTotal_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SaveTapPointsTotal_I);
			return cb_saveTapPointsTotal_I;
		}

		/// <summary>
		/// Only an int arrives, so no argument needs mapping; the amount is forwarded unchanged to
		/// the virtual SaveTapPointsTotal.
		/// </summary>
		static void n_SaveTapPointsTotal_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			TJPoints __this = GetObject<TJPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveTapPointsTotal (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for saveTapPointsTotal with signature (I)V.
		/// </summary>
		static IntPtr id_saveTapPointsTotal_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/method[@name='saveTapPointsTotal' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("saveTapPointsTotal", "(I)V", "GetSaveTapPointsTotal_IHandler")]
		public virtual unsafe void SaveTapPointsTotal (int p0)
		{
			if (id_saveTapPointsTotal_I == IntPtr.Zero)
				id_saveTapPointsTotal_I = JNIEnv.GetMethodID (class_ref, "saveTapPointsTotal", "(I)V");
			// p0 is passed through as is. No range check is made on the managed side, so zero or
			// negative values reach Java untouched.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_saveTapPointsTotal_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_saveTapPointsTotal_I, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for setEarnedPointsNotifier callbacks.
		/// </summary>
		static Delegate cb_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_;
#pragma warning disable 0169
		static Delegate GetSetEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_Handler ()
		{
			if (cb_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ == null)
				cb_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_);
			return cb_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_;
		}

		static void n_SetEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			TJPoints __this = GetObject<TJPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the notifier reference to ITapjoyEarnedPointsNotifier before handing it to the
			// managed setter.
			ITapjoyEarnedPointsNotifier p0 = GetObject<ITapjoyEarnedPointsNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEarnedPointsNotifier (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setEarnedPointsNotifier, taking one TapjoyEarnedPointsNotifier and
		/// returning void.
		/// </summary>
		static IntPtr id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/method[@name='setEarnedPointsNotifier' and count(parameter)=1 and parameter[1][@type='com.tapjoy.TapjoyEarnedPointsNotifier']]"
		[Register ("setEarnedPointsNotifier", "(Lcom/tapjoy/TapjoyEarnedPointsNotifier;)V", "GetSetEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_Handler")]
		public virtual unsafe void SetEarnedPointsNotifier (ITapjoyEarnedPointsNotifier p0)
		{
			if (id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ == IntPtr.Zero)
				id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_ = JNIEnv.GetMethodID (class_ref, "setEarnedPointsNotifier", "(Lcom/tapjoy/TapjoyEarnedPointsNotifier;)V");
			// Uses the same exact-type versus subclass split as the other members, with the
			// notifier passed as the only argument.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setEarnedPointsNotifier_Lcom_tapjoy_TapjoyEarnedPointsNotifier_, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for spendTapPoints callbacks.
		/// </summary>
		static Delegate cb_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_;
#pragma warning disable 0169
		static Delegate GetSpendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_Handler ()
		{
			if (cb_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ == null)
				cb_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SpendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_);
			return cb_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_;
		}

		static void n_SpendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			TJPoints __this = GetObject<TJPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The spend notifier is wrapped the same way as the award notifier, while p0 stays a
			// plain int.
			ITapjoySpendPointsNotifier p1 = GetObject<ITapjoySpendPointsNotifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SpendTapPoints (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for spendTapPoints(int, TapjoySpendPointsNotifier).
		/// </summary>
		static IntPtr id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy']/class[@name='TJPoints']/method[@name='spendTapPoints' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.tapjoy.TapjoySpendPointsNotifier']]"
		[Register ("spendTapPoints", "(ILcom/tapjoy/TapjoySpendPointsNotifier;)V", "GetSpendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_Handler")]
		public virtual unsafe void SpendTapPoints (int p0, ITapjoySpendPointsNotifier p1)
		{
			if (id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ == IntPtr.Zero)
				id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_ = JNIEnv.GetMethodID (class_ref, "spendTapPoints", "(ILcom/tapjoy/TapjoySpendPointsNotifier;)V");
			// Mirrors AwardTapPoints: the amount goes first, the notifier second, and the call is
			// nonvirtual when this is a subclass instance.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_spendTapPoints_ILcom_tapjoy_TapjoySpendPointsNotifier_, new JValue (p0), new JValue (p1));
		}

	}
}
