/*
 * Wraps a Java display controller so managed code can construct it, read its state and invoke its
 * operations through JNI, and so Java can call back into managed subclasses that override those
 * operations. Each member follows one pattern. A static method ID is looked up on first use. The
 * runtime type is compared with ThresholdType to pick virtual or nonvirtual dispatch. Strings and
 * an int array are turned into JNI references and released after the call. For the reverse path, a
 * static delegate field, a Get...Handler factory named in the Register attribute and an n_
 * callback let Java reach the managed wrapper for its this pointer and invoke the virtual member.
 * The only shared state is static caches: the class reference, the method IDs and the callback
 * delegates, each filled on first use and reused by all instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tapjoy.Mraid.Controller {

	/// <summary>
	/// Registers the managed type against its Java class name. DoNotGenerateAcw means no Java
	/// callable wrapper is created for Display itself, because the Java class already exists and
	/// this type only proxies it. Managed subclasses still get their own Java peers, which the
	/// subclass branches below depend on.
	/// </summary>
	[global::Android.Runtime.Register ("com/tapjoy/mraid/controller/Display", DoNotGenerateAcw=true)]
	public class Display : global::Com.Tapjoy.Mraid.Controller.Abstract {
		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it. The 'new' modifier hides
		/// the field of the same name in Abstract, so each class keeps its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the class lazily. FindClass fills java_class_handle through the ref argument on
		/// first access and returns the cached handle afterwards, so every method ID lookup below
		/// uses one shared class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tapjoy/mraid/controller/Display", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the dispatch checks which Java class owns these
		/// method bodies. The nonvirtual branches pass this class so that Java runs Display's own
		/// implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every call below. When they match, the object is a plain
		/// Display and a normal virtual JNI call is made. When a managed subclass overrides a
		/// member and calls base, GetType() differs and a nonvirtual call is used instead, so Java
		/// does not dispatch back into the same override and recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Display); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. javaReference is the JNI
		/// reference, and transfer says whether this wrapper takes ownership of it. No Java object
		/// is created here.
		/// </summary>
		protected Display (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI method ID of the Java constructor taking (MraidView, Context). It stays zero
		/// until the first plain Display is constructed, then serves every later one.
		/// </summary>
		static IntPtr id_ctor_Lcom_tapjoy_mraid_view_MraidView_Landroid_content_Context_;
		/// <summary>
		/// Creates a new Java object and binds this wrapper to it. Chaining to the base with
		/// IntPtr.Zero and DoNotTransfer leaves Handle empty, so the body decides how the Java peer
		/// is made.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/tapjoy/mraid/view/MraidView;Landroid/content/Context;)V", "")]
		public Display (global::Com.Tapjoy.Mraid.View.MraidView p0, global::Android.Content.Context p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be non-zero here, as when the runtime attaches this managed
			// object to an existing Java instance. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java instance of its own peer class, not of Display, so
			// that Java virtual calls reach its overrides. StartCreateInstance is given the
			// managed type and the JNI signature, and resolves the matching Java constructor from
			// them.
			if (GetType () != typeof (Display)) {
				// SetHandle binds the freshly allocated object before its Java constructor runs.
				// TransferLocalRef hands the returned local reference to the wrapper to manage
				// instead of leaving it in the thread's local table.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/tapjoy/mraid/view/MraidView;Landroid/content/Context;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same two arguments, in the same order as the
				// signature. Because Handle was already set, any callback into managed code made
				// during that constructor finds this wrapper.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/tapjoy/mraid/view/MraidView;Landroid/content/Context;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Plain Display case: the constructor ID is looked up once and then reused.
			if (id_ctor_Lcom_tapjoy_mraid_view_MraidView_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Lcom_tapjoy_mraid_view_MraidView_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tapjoy/mraid/view/MraidView;Landroid/content/Context;)V");
			// Same two-step creation as the subclass branch, but against the cached class
			// reference and constructor ID rather than a lookup by runtime type.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tapjoy_mraid_view_MraidView_Landroid_content_Context_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction only after SetHandle, keeping the allocate, bind, then
			// construct order used in the subclass branch.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tapjoy_mraid_view_MraidView_Landroid_content_Context_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed isVisible callback. It stays null until the
		/// runtime first asks for the handler.
		/// </summary>
		static Delegate cb_isVisible;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on IsVisible. The runtime calls it when
		/// Java native methods are bound for a managed subclass that overrides IsVisible.
		/// JNINativeWrapper.CreateDelegate wraps n_IsVisible with the runtime's handling for calls
		/// arriving from Java, and the result is cached so it is built once.
		/// </summary>
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisible);
			return cb_isVisible;
		}

		/// <summary>
		/// Entry point when Java invokes isVisible on an instance whose managed type overrides it.
		/// jnienv and native__this are supplied by JNI.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds or creates the managed wrapper for the Java this. DoNotTransfer is
			// used because the reference belongs to the JNI caller and must not be released here.
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the managed override. If that override reads
			// base.IsVisible, the getter below takes the nonvirtual branch into Java.
			return __this.IsVisible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for isVisible, where zero means not yet looked up. Being static, it is
		/// shared by all instances and subclasses.
		/// </summary>
		static IntPtr id_isVisible;
		public virtual unsafe bool IsVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='isVisible' and count(parameter)=0]"
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				// The lookup uses class_ref, not the runtime class, so the ID always names
				// Display's method. It also works on subclass instances because their Java peers
				// extend that class.
				if (id_isVisible == IntPtr.Zero)
					id_isVisible = JNIEnv.GetMethodID (class_ref, "isVisible", "()Z");
				// For a plain Display, GetType() equals typeof(Display), so CallBooleanMethod
				// dispatches virtually in Java. For a managed subclass whose IsVisible override
				// returns base.IsVisible, GetType() is the subclass, so
				// CallNonvirtualBooleanMethod runs Display's Java implementation directly instead
				// of re-entering the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isVisible);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_isVisible);
			}
		}

		/// <summary>
		/// Cache for the getMaxSize callback delegate, built on first request by
		/// GetGetMaxSizeHandler.
		/// </summary>
		static Delegate cb_getMaxSize;
#pragma warning disable 0169
		static Delegate GetGetMaxSizeHandler ()
		{
			if (cb_getMaxSize == null)
				cb_getMaxSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxSize);
			return cb_getMaxSize;
		}

		/// <summary>
		/// Returns a Java string to the caller. NewString converts the managed override's string,
		/// and the resulting local reference is passed back through JNI as the return value.
		/// </summary>
		static IntPtr n_GetMaxSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MaxSize);
		}
#pragma warning restore 0169

		static IntPtr id_getMaxSize;
		public virtual unsafe string MaxSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='getMaxSize' and count(parameter)=0]"
			[Register ("getMaxSize", "()Ljava/lang/String;", "GetGetMaxSizeHandler")]
			get {
				// Lazy ID lookup with the JNI signature ()Ljava/lang/String;. If this signature
				// did not match the Java declaration, GetMethodID would fail on first access.
				if (id_getMaxSize == IntPtr.Zero)
					id_getMaxSize = JNIEnv.GetMethodID (class_ref, "getMaxSize", "()Ljava/lang/String;");
				// Both branches return a Java string local reference. GetString with
				// TransferLocalRef converts it to a managed string and releases that reference, so
				// repeated reads do not accumulate local references.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMaxSize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getMaxSize), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getOrientation callback delegate.
		/// </summary>
		static Delegate cb_getOrientation;
#pragma warning disable 0169
		static Delegate GetGetOrientationHandler ()
		{
			if (cb_getOrientation == null)
				cb_getOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOrientation);
			return cb_getOrientation;
		}

		/// <summary>
		/// Returns the int from the managed Orientation property directly. Primitive values need no
		/// JNI reference or conversion in either direction.
		/// </summary>
		static int n_GetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Orientation;
		}
#pragma warning restore 0169

		static IntPtr id_getOrientation;
		public virtual unsafe int Orientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='getOrientation' and count(parameter)=0]"
			[Register ("getOrientation", "()I", "GetGetOrientationHandler")]
			get {
				if (id_getOrientation == IntPtr.Zero)
					id_getOrientation = JNIEnv.GetMethodID (class_ref, "getOrientation", "()I");
				// Same dispatch rule as IsVisible: a virtual CallIntMethod for a plain Display, or
				// a nonvirtual call into Display's Java method when a managed subclass calls up to
				// base.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getOrientation);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_getOrientation);
			}
		}

		/// <summary>
		/// Cache for the getScreenSize callback delegate.
		/// </summary>
		static Delegate cb_getScreenSize;
#pragma warning disable 0169
		static Delegate GetGetScreenSizeHandler ()
		{
			if (cb_getScreenSize == null)
				cb_getScreenSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScreenSize);
			return cb_getScreenSize;
		}

		static IntPtr n_GetScreenSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in n_GetMaxSize, the managed string becomes a new Java string whose local
			// reference is returned to the Java caller.
			return JNIEnv.NewString (__this.ScreenSize);
		}
#pragma warning restore 0169

		static IntPtr id_getScreenSize;
		public virtual unsafe string ScreenSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='getScreenSize' and count(parameter)=0]"
			[Register ("getScreenSize", "()Ljava/lang/String;", "GetGetScreenSizeHandler")]
			get {
				if (id_getScreenSize == IntPtr.Zero)
					id_getScreenSize = JNIEnv.GetMethodID (class_ref, "getScreenSize", "()Ljava/lang/String;");
				// The int and boolean getters return values directly, but this string result
				// arrives as a local reference, which GetString takes over and frees.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getScreenSize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getScreenSize), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getSize callback delegate. Size is one of several string-returning getters
		/// that share the same conversion steps.
		/// </summary>
		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSize);
			return cb_getSize;
		}

		static IntPtr n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Size);
		}
#pragma warning restore 0169

		static IntPtr id_getSize;
		public virtual unsafe string Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()Ljava/lang/String;", "GetGetSizeHandler")]
			get {
				// The ID for getSize is cached apart from those of getScreenSize and getMaxSize,
				// even though all three share the signature ()Ljava/lang/String;. A method ID is
				// tied to the method name as well as its signature.
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getSize), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the close callback delegate. Since close takes no arguments and returns
		/// nothing, the callback only resolves the wrapper and calls Close.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// A void, argument-free call has nothing to convert. Only the choice between virtual
			// and nonvirtual invocation matters here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_close);
		}

		/// <summary>
		/// Cache for the dimensions callback delegate. Unlike the getters above, Dimensions is
		/// bound as a method rather than a property, but it marshals its result the same way.
		/// </summary>
		static Delegate cb_dimensions;
#pragma warning disable 0169
		static Delegate GetDimensionsHandler ()
		{
			if (cb_dimensions == null)
				cb_dimensions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Dimensions);
			return cb_dimensions;
		}

		static IntPtr n_Dimensions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a Java string local reference that JNI returns to
			// the caller.
			return JNIEnv.NewString (__this.Dimensions ());
		}
#pragma warning restore 0169

		static IntPtr id_dimensions;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='dimensions' and count(parameter)=0]"
		[Register ("dimensions", "()Ljava/lang/String;", "GetDimensionsHandler")]
		public virtual unsafe string Dimensions ()
		{
			if (id_dimensions == IntPtr.Zero)
				id_dimensions = JNIEnv.GetMethodID (class_ref, "dimensions", "()Ljava/lang/String;");
			// Converts the returned Java string and releases its local reference in one step, as
			// the string getters do.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_dimensions), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_dimensions), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for the expand callback delegate. Its delegate type has two extra IntPtr
		/// parameters for the two Java strings.
		/// </summary>
		static Delegate cb_expand_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExpand_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_expand_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_expand_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Expand_Ljava_lang_String_Ljava_lang_String_);
			return cb_expand_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_Expand_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Incoming string arguments are converted with DoNotTransfer. The references belong to
			// the Java caller's frame and are released by JNI when the native method returns, so
			// deleting them here would release references this method does not own.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Expand (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_expand_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='expand' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("expand", "(Ljava/lang/String;Ljava/lang/String;)V", "GetExpand_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Expand (string p0, string p1)
		{
			if (id_expand_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_expand_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "expand", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each managed string becomes a new Java string local reference before the call. Both
			// must remain valid until the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_expand_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_expand_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			// Frees both argument references right after the call. Local references made from
			// managed code are not released by a surrounding Java frame returning. Without these
			// deletes, repeated Expand calls would keep filling the thread's limited local
			// reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cache for the hide callback delegate.
		/// </summary>
		static Delegate cb_hide;
#pragma warning disable 0169
		static Delegate GetHideHandler ()
		{
			if (cb_hide == null)
				cb_hide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Hide);
			return cb_hide;
		}

		static void n_Hide (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed Hide, which is the subclass override when one exists. Calling
			// base.Hide() from there reaches Java's hide through the nonvirtual branch.
			__this.Hide ();
		}
#pragma warning restore 0169

		static IntPtr id_hide;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='hide' and count(parameter)=0]"
		[Register ("hide", "()V", "GetHideHandler")]
		public virtual unsafe void Hide ()
		{
			if (id_hide == IntPtr.Zero)
				id_hide = JNIEnv.GetMethodID (class_ref, "hide", "()V");
			// Virtual dispatch for a plain Display; otherwise the nonvirtual form runs Display's
			// own Java hide.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_hide);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_hide);
		}

		/// <summary>
		/// Cache for the logHTML callback delegate, which receives one Java string.
		/// </summary>
		static Delegate cb_logHTML_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLogHTML_Ljava_lang_String_Handler ()
		{
			if (cb_logHTML_Ljava_lang_String_ == null)
				cb_logHTML_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogHTML_Ljava_lang_String_);
			return cb_logHTML_Ljava_lang_String_;
		}

		static void n_LogHTML_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the single Java string argument. DoNotTransfer leaves the reference with
			// the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogHTML (p0);
		}
#pragma warning restore 0169

		static IntPtr id_logHTML_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='logHTML' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logHTML", "(Ljava/lang/String;)V", "GetLogHTML_Ljava_lang_String_Handler")]
		public virtual unsafe void LogHTML (string p0)
		{
			if (id_logHTML_Ljava_lang_String_ == IntPtr.Zero)
				id_logHTML_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logHTML", "(Ljava/lang/String;)V");
			// One local reference is created for the argument and deleted after the call,
			// whichever dispatch branch ran.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_logHTML_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_logHTML_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for the onOrientationChanged callback delegate. The int parameter crosses JNI as a
		/// plain value.
		/// </summary>
		static Delegate cb_onOrientationChanged_I;
#pragma warning disable 0169
		static Delegate GetOnOrientationChanged_IHandler ()
		{
			if (cb_onOrientationChanged_I == null)
				cb_onOrientationChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnOrientationChanged_I);
			return cb_onOrientationChanged_I;
		}

		static void n_OnOrientationChanged_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOrientationChanged (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onOrientationChanged_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='onOrientationChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onOrientationChanged", "(I)V", "GetOnOrientationChanged_IHandler")]
		public virtual unsafe void OnOrientationChanged (int p0)
		{
			if (id_onOrientationChanged_I == IntPtr.Zero)
				id_onOrientationChanged_I = JNIEnv.GetMethodID (class_ref, "onOrientationChanged", "(I)V");
			// The int is wrapped in a JValue directly. Unlike string arguments, there is no
			// reference to create or free.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onOrientationChanged_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onOrientationChanged_I, new JValue (p0));
		}

		/// <summary>
		/// Cache for the open callback delegate. Its signature carries one Java string and three
		/// booleans in Java's parameter order.
		/// </summary>
		static Delegate cb_open_Ljava_lang_String_ZZZ;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_ZZZHandler ()
		{
			if (cb_open_Ljava_lang_String_ZZZ == null)
				cb_open_Ljava_lang_String_ZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool>) n_Open_Ljava_lang_String_ZZZ);
			return cb_open_Ljava_lang_String_ZZZ;
		}

		static void n_Open_Ljava_lang_String_ZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the string needs conversion. The three bool parameters arrive from JNI already
			// as managed values.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Open (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_open_Ljava_lang_String_ZZZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='open' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("open", "(Ljava/lang/String;ZZZ)V", "GetOpen_Ljava_lang_String_ZZZHandler")]
		public virtual unsafe void Open (string p0, bool p1, bool p2, bool p3)
		{
			if (id_open_Ljava_lang_String_ZZZ == IntPtr.Zero)
				id_open_Ljava_lang_String_ZZZ = JNIEnv.GetMethodID (class_ref, "open", "(Ljava/lang/String;ZZZ)V");
			// The JValue list must follow the signature (Ljava/lang/String;ZZZ)V exactly, because
			// JNI passes values by position with no names.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_open_Ljava_lang_String_ZZZ, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_open_Ljava_lang_String_ZZZ, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for the openMap callback delegate.
		/// </summary>
		static Delegate cb_openMap_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetOpenMap_Ljava_lang_String_ZHandler ()
		{
			if (cb_openMap_Ljava_lang_String_Z == null)
				cb_openMap_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OpenMap_Ljava_lang_String_Z);
			return cb_openMap_Ljava_lang_String_Z;
		}

		static void n_OpenMap_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OpenMap (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_openMap_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='openMap' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("openMap", "(Ljava/lang/String;Z)V", "GetOpenMap_Ljava_lang_String_ZHandler")]
		public virtual unsafe void OpenMap (string p0, bool p1)
		{
			if (id_openMap_Ljava_lang_String_Z == IntPtr.Zero)
				id_openMap_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "openMap", "(Ljava/lang/String;Z)V");
			// For the signature (Ljava/lang/String;Z)V, the argument layout is the string as a
			// JValue holding its local reference, followed by the bool as a JValue holding the
			// value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_openMap_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_openMap_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for the playAudio callback delegate. Its Action type lists seven parameters after
		/// jnienv and this, matching the Java signature.
		/// </summary>
		static Delegate cb_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPlayAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_ == null)
				cb_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool, bool, IntPtr, IntPtr>) n_PlayAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_);
			return cb_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_;
		}

		static void n_PlayAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, bool p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Three of the seven arguments are strings, at positions 0, 5 and 6. Each is converted
			// here, and the four booleans between them pass through unchanged.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.PlayAudio (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		static IntPtr id_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='playAudio' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register ("playAudio", "(Ljava/lang/String;ZZZZLjava/lang/String;Ljava/lang/String;)V", "GetPlayAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void PlayAudio (string p0, bool p1, bool p2, bool p3, bool p4, string p5, string p6)
		{
			if (id_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "playAudio", "(Ljava/lang/String;ZZZZLjava/lang/String;Ljava/lang/String;)V");
			// Three local references are created here, and all three are deleted after the call.
			// Adding a string parameter needs a matching DeleteLocalRef.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (native_p5), new JValue (native_p6));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_playAudio_Ljava_lang_String_ZZZZLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (native_p5), new JValue (native_p6));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
		}

		/// <summary>
		/// Cache for the playVideo callback delegate. Its int[] parameter arrives as an IntPtr to a
		/// Java int array.
		/// </summary>
		static Delegate cb_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPlayVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_ == null)
				cb_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool, bool, IntPtr, IntPtr, IntPtr>) n_PlayVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_);
			return cb_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_;
		}

		static void n_PlayVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, bool p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int array into a new managed int[]. The two arrays are
			// separate, so edits the override makes to p5 are not yet visible to Java.
			int[] p5 = (int[]) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (int));
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			__this.PlayVideo (p0, p1, p2, p3, p4, p5, p6, p7);
			// After the override runs, the managed array is copied back into the Java array, so
			// element changes made by managed code reach the Java caller. The copy is skipped when
			// p5 is null.
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
		}
#pragma warning restore 0169

		static IntPtr id_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='playVideo' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='int[]'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String']]"
		[Register ("playVideo", "(Ljava/lang/String;ZZZZ[ILjava/lang/String;Ljava/lang/String;)V", "GetPlayVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void PlayVideo (string p0, bool p1, bool p2, bool p3, bool p4, int[] p5, string p6, string p7)
		{
			if (id_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "playVideo", "(Ljava/lang/String;ZZZZ[ILjava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray creates a Java int array holding a copy of p5's elements, so Java works on
			// its own array during the call.
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (native_p5), new JValue (native_p6), new JValue (native_p7));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_playVideo_Ljava_lang_String_ZZZZarrayILjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (native_p5), new JValue (native_p6), new JValue (native_p7));
			JNIEnv.DeleteLocalRef (native_p0);
			// Copies the Java array's contents back into p5 after the call, so changes made by
			// Java appear in the caller's managed array. For example, if p5 is {1, 2} and Java
			// sets element 0 to 5, p5 reads {5, 2} afterwards. Both this copy-back and the array's
			// DeleteLocalRef run only when p5 is non-null.
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
			JNIEnv.DeleteLocalRef (native_p6);
			JNIEnv.DeleteLocalRef (native_p7);
		}

		/// <summary>
		/// Cache for the resize callback delegate.
		/// </summary>
		static Delegate cb_resize_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetResize_Ljava_lang_String_Handler ()
		{
			if (cb_resize_Ljava_lang_String_ == null)
				cb_resize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Resize_Ljava_lang_String_);
			return cb_resize_Ljava_lang_String_;
		}

		static void n_Resize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Resize (p0);
		}
#pragma warning restore 0169

		static IntPtr id_resize_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='resize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("resize", "(Ljava/lang/String;)V", "GetResize_Ljava_lang_String_Handler")]
		public virtual unsafe void Resize (string p0)
		{
			if (id_resize_Ljava_lang_String_ == IntPtr.Zero)
				id_resize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "resize", "(Ljava/lang/String;)V");
			// Same single-string pattern as LogHTML: create the reference, make the call, then
			// delete the reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resize_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_resize_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for the setMaxSize callback delegate. Both int arguments pass as values.
		/// </summary>
		static Delegate cb_setMaxSize_II;
#pragma warning disable 0169
		static Delegate GetSetMaxSize_IIHandler ()
		{
			if (cb_setMaxSize_II == null)
				cb_setMaxSize_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetMaxSize_II);
			return cb_setMaxSize_II;
		}

		static void n_SetMaxSize_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxSize (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setMaxSize_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='setMaxSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setMaxSize", "(II)V", "GetSetMaxSize_IIHandler")]
		public virtual unsafe void SetMaxSize (int p0, int p1)
		{
			if (id_setMaxSize_II == IntPtr.Zero)
				id_setMaxSize_II = JNIEnv.GetMethodID (class_ref, "setMaxSize", "(II)V");
			// The two ints go in the order given by (II)V. Because both have the same type,
			// swapping the JValues would swap the Java parameters without any error being
			// reported.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxSize_II, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setMaxSize_II, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cache for the setOrientationProperties callback delegate. Here the bool comes before the
		/// string, as in the signature (ZLjava/lang/String;)V.
		/// </summary>
		static Delegate cb_setOrientationProperties_ZLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOrientationProperties_ZLjava_lang_String_Handler ()
		{
			if (cb_setOrientationProperties_ZLjava_lang_String_ == null)
				cb_setOrientationProperties_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_SetOrientationProperties_ZLjava_lang_String_);
			return cb_setOrientationProperties_ZLjava_lang_String_;
		}

		static void n_SetOrientationProperties_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetOrientationProperties (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setOrientationProperties_ZLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='setOrientationProperties' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("setOrientationProperties", "(ZLjava/lang/String;)V", "GetSetOrientationProperties_ZLjava_lang_String_Handler")]
		public virtual unsafe void SetOrientationProperties (bool p0, string p1)
		{
			if (id_setOrientationProperties_ZLjava_lang_String_ == IntPtr.Zero)
				id_setOrientationProperties_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOrientationProperties", "(ZLjava/lang/String;)V");
			// Only p1 needs a Java reference. p0 is passed as a boolean value ahead of it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOrientationProperties_ZLjava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_setOrientationProperties_ZLjava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cache for the show callback delegate.
		/// </summary>
		static Delegate cb_show;
#pragma warning disable 0169
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Show);
			return cb_show;
		}

		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Show ();
		}
#pragma warning restore 0169

		static IntPtr id_show;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = JNIEnv.GetMethodID (class_ref, "show", "()V");
			// A void, argument-free call; only the dispatch branch differs between a plain Display
			// and a managed subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_show);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_show);
		}

		/// <summary>
		/// Cache for the startConfigurationListener callback delegate.
		/// </summary>
		static Delegate cb_startConfigurationListener;
#pragma warning disable 0169
		static Delegate GetStartConfigurationListenerHandler ()
		{
			if (cb_startConfigurationListener == null)
				cb_startConfigurationListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartConfigurationListener);
			return cb_startConfigurationListener;
		}

		static void n_StartConfigurationListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed member, so an override in a subclass receives the Java call.
			__this.StartConfigurationListener ();
		}
#pragma warning restore 0169

		static IntPtr id_startConfigurationListener;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='startConfigurationListener' and count(parameter)=0]"
		[Register ("startConfigurationListener", "()V", "GetStartConfigurationListenerHandler")]
		public virtual unsafe void StartConfigurationListener ()
		{
			if (id_startConfigurationListener == IntPtr.Zero)
				id_startConfigurationListener = JNIEnv.GetMethodID (class_ref, "startConfigurationListener", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startConfigurationListener);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_startConfigurationListener);
		}

		/// <summary>
		/// Cache for the stopAllListeners callback delegate. This member is declared override, so
		/// it replaces a virtual StopAllListeners inherited from Abstract, while its Register
		/// attribute still ties it to Display's Java method.
		/// </summary>
		static Delegate cb_stopAllListeners;
#pragma warning disable 0169
		static Delegate GetStopAllListenersHandler ()
		{
			if (cb_stopAllListeners == null)
				cb_stopAllListeners = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopAllListeners);
			return cb_stopAllListeners;
		}

		static void n_StopAllListeners (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopAllListeners ();
		}
#pragma warning restore 0169

		static IntPtr id_stopAllListeners;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='stopAllListeners' and count(parameter)=0]"
		[Register ("stopAllListeners", "()V", "GetStopAllListenersHandler")]
		public override unsafe void StopAllListeners ()
		{
			// The ID is looked up on Display's class reference. As a result, the nonvirtual branch
			// runs Display's Java stopAllListeners rather than the one in the parent Java class.
			if (id_stopAllListeners == IntPtr.Zero)
				id_stopAllListeners = JNIEnv.GetMethodID (class_ref, "stopAllListeners", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopAllListeners);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_stopAllListeners);
		}

		/// <summary>
		/// Cache for the stopConfigurationListener callback delegate.
		/// </summary>
		static Delegate cb_stopConfigurationListener;
#pragma warning disable 0169
		static Delegate GetStopConfigurationListenerHandler ()
		{
			if (cb_stopConfigurationListener == null)
				cb_stopConfigurationListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopConfigurationListener);
			return cb_stopConfigurationListener;
		}

		static void n_StopConfigurationListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopConfigurationListener ();
		}
#pragma warning restore 0169

		static IntPtr id_stopConfigurationListener;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='stopConfigurationListener' and count(parameter)=0]"
		[Register ("stopConfigurationListener", "()V", "GetStopConfigurationListenerHandler")]
		public virtual unsafe void StopConfigurationListener ()
		{
			if (id_stopConfigurationListener == IntPtr.Zero)
				id_stopConfigurationListener = JNIEnv.GetMethodID (class_ref, "stopConfigurationListener", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stopConfigurationListener);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_stopConfigurationListener);
		}

		/// <summary>
		/// Cache for the useCustomClose callback delegate. Its single bool arrives from Java as a
		/// managed value.
		/// </summary>
		static Delegate cb_useCustomClose_Z;
#pragma warning disable 0169
		static Delegate GetUseCustomClose_ZHandler ()
		{
			if (cb_useCustomClose_Z == null)
				cb_useCustomClose_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UseCustomClose_Z);
			return cb_useCustomClose_Z;
		}

		static void n_UseCustomClose_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Tapjoy.Mraid.Controller.Display __this = global::Java.Lang.Object.GetObject<global::Com.Tapjoy.Mraid.Controller.Display> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseCustomClose (p0);
		}
#pragma warning restore 0169

		static IntPtr id_useCustomClose_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tapjoy.mraid.controller']/class[@name='Display']/method[@name='useCustomClose' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useCustomClose", "(Z)V", "GetUseCustomClose_ZHandler")]
		public virtual unsafe void UseCustomClose (bool p0)
		{
			if (id_useCustomClose_Z == IntPtr.Zero)
				id_useCustomClose_Z = JNIEnv.GetMethodID (class_ref, "useCustomClose", "(Z)V");
			// The bool is wrapped in a JValue directly, with no reference to create or release
			// afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_useCustomClose_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_useCustomClose_Z, new JValue (p0));
		}

	}
}
