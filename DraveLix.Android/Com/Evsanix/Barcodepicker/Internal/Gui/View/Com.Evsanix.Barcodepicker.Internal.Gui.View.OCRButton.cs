/*
 * Exposes the Java OCRButton view class to C# through the Android.Runtime JNI layer, with four
 * string constants for its off, on and pressed states. C# calls look up method IDs once on the
 * Java class. They call it virtually when the object is exactly OCRButton, or nonvirtually on the
 * Java class for a managed subclass, so an override cannot loop back into itself. Java calls
 * arrive through static n_ methods, reached via lazily built delegates, which find the managed
 * wrapper and invoke the virtual member. Static IDs, delegates and the class handle are shared by
 * all instances.
 */
using System;
using Android.Runtime;

namespace Com.Evsanix.Barcodepicker.Internal.Gui.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/gui/view/OCRButton", DoNotGenerateAcw=true)]
	public partial class OCRButton : global::Com.Evsanix.Base.View.SbRotatableImageButton {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/field[@name='STATE_OFF']"
		[Register ("STATE_OFF")]
		public const string StateOff = (string) "off";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/field[@name='STATE_OFF_PRESSED']"
		[Register ("STATE_OFF_PRESSED")]
		public const string StateOffPressed = (string) "off_pressed";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/field[@name='STATE_ON']"
		[Register ("STATE_ON")]
		public const string StateOn = (string) "on";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/field[@name='STATE_ON_PRESSED']"
		[Register ("STATE_ON_PRESSED")]
		public const string StateOnPressed = (string) "on_pressed";

		/// <summary>
		/// Cached global reference to the Java OCRButton class; every GetMethodID in this class
		/// resolves against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The first read looks the class up by its slash-separated JNI name and stores it
				// in java_class_handle; later reads return the stored handle.
				return JNIEnv.FindClass ("com/evsanix/barcodepicker/internal/gui/view/OCRButton", ref java_class_handle);
			}
		}

		/// <summary>
		/// Returned as the class for nonvirtual calls when this object's runtime type is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every method wrapper; equality means the object is not a
		/// managed subclass, so a normal virtual Java call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (OCRButton); }
		}

		/// <summary>
		/// Lets the runtime wrap a Java OCRButton that already exists; transfer says whether the
		/// wrapper owns javaReference.
		/// </summary>
		protected OCRButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Z;

		/// <summary>
		/// Delegate for Java calls into isVisibleIfTorchAvailable, kept in a static field so it is
		/// created once and stays reachable.
		/// </summary>
		static Delegate cb_isVisibleIfTorchAvailable;
		static Delegate GetIsVisibleIfTorchAvailableHandler ()
		{
			// CreateDelegate adds the runtime's exception wrapping around
			// n_IsVisibleIfTorchAvailable.
			if (cb_isVisibleIfTorchAvailable == null)
				cb_isVisibleIfTorchAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisibleIfTorchAvailable);
			return cb_isVisibleIfTorchAvailable;
		}

		/// <summary>
		/// Receives the Java boolean call and returns the managed property's value as the JNI
		/// boolean result.
		/// </summary>
		static bool n_IsVisibleIfTorchAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property lets a managed subclass's override answer the Java
			// caller.
			return __this.VisibleIfTorchAvailable;
		}

		/// <summary>
		/// Setter delegate for the (Z)V method, created once on demand.
		/// </summary>
		static Delegate cb_setVisibleIfTorchAvailable_Z;
		static Delegate GetSetVisibleIfTorchAvailable_ZHandler ()
		{
			if (cb_setVisibleIfTorchAvailable_Z == null)
				cb_setVisibleIfTorchAvailable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVisibleIfTorchAvailable_Z);
			return cb_setVisibleIfTorchAvailable_Z;
		}

		static void n_SetVisibleIfTorchAvailable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The flag from Java is passed on through the virtual setter.
			__this.VisibleIfTorchAvailable = p0;
		}

		/// <summary>
		/// Getter and setter IDs are cached separately because their names and signatures differ:
		/// isVisibleIfTorchAvailable ()Z and setVisibleIfTorchAvailable (Z)V.
		/// </summary>
		static IntPtr id_isVisibleIfTorchAvailable;
		static IntPtr id_setVisibleIfTorchAvailable_Z;
		/// <summary>
		/// Boolean counterpart of CameraButton's int VisibilityIfTorchAvailable; the Java getter
		/// uses the is- prefix that Java uses for booleans.
		/// </summary>
		public virtual bool VisibleIfTorchAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='isVisibleIfTorchAvailable' and count(parameter)=0]"
			[Register ("isVisibleIfTorchAvailable", "()Z", "GetIsVisibleIfTorchAvailableHandler")]
			get {
				if (id_isVisibleIfTorchAvailable == IntPtr.Zero)
					id_isVisibleIfTorchAvailable = JNIEnv.GetMethodID (class_ref, "isVisibleIfTorchAvailable", "()Z");
				try {
					// For a managed subclass the getter resolves the Java method ID again on each
					// call instead of using the cache, then calls it nonvirtually. That is what
					// stops a C# override that calls base from reaching itself again.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isVisibleIfTorchAvailable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVisibleIfTorchAvailable", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setVisibleIfTorchAvailable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setVisibleIfTorchAvailable", "(Z)V", "GetSetVisibleIfTorchAvailable_ZHandler")]
			set {
				if (id_setVisibleIfTorchAvailable_Z == IntPtr.Zero)
					id_setVisibleIfTorchAvailable_Z = JNIEnv.GetMethodID (class_ref, "setVisibleIfTorchAvailable", "(Z)V");
				try {
					// As in the getter, a managed subclass gets the nonvirtual call, so its override
					// does not call itself through Java.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setVisibleIfTorchAvailable_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisibleIfTorchAvailable", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for adjustPlacement; this class keeps its own copy, separate from
		/// CameraButton's, because each is bound to its own n_ method.
		/// </summary>
		static Delegate cb_adjustPlacement_III;
		static Delegate GetAdjustPlacement_IIIHandler ()
		{
			if (cb_adjustPlacement_III == null)
				cb_adjustPlacement_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_AdjustPlacement_III);
			return cb_adjustPlacement_III;
		}

		/// <summary>
		/// Forwards the three ints from Java, in order, to the virtual AdjustPlacement.
		/// </summary>
		static void n_AdjustPlacement_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdjustPlacement (p0, p1, p2);
		}

		static IntPtr id_adjustPlacement_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='adjustPlacement' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("adjustPlacement", "(III)V", "GetAdjustPlacement_IIIHandler")]
		public override unsafe void AdjustPlacement (int p0, int p1, int p2)
		{
			// The ID is resolved against the OCRButton class the first time AdjustPlacement runs
			// on any instance.
			if (id_adjustPlacement_III == IntPtr.Zero)
				id_adjustPlacement_III = JNIEnv.GetMethodID (class_ref, "adjustPlacement", "(III)V");
			try {
				// Three stack slots hold the arguments; their order p0, p1, p2 is the order the
				// (III)V signature expects.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_adjustPlacement_III, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "adjustPlacement", "(III)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Handler delegate for restoreDefaults(Context), built once.
		/// </summary>
		static Delegate cb_restoreDefaults_Landroid_content_Context_;
		static Delegate GetRestoreDefaults_Landroid_content_Context_Handler ()
		{
			if (cb_restoreDefaults_Landroid_content_Context_ == null)
				cb_restoreDefaults_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RestoreDefaults_Landroid_content_Context_);
			return cb_restoreDefaults_Landroid_content_Context_;
		}

		static void n_RestoreDefaults_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Context is wrapped with DoNotTransfer, leaving its reference with the
			// caller.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RestoreDefaults (p0);
		}

		static IntPtr id_restoreDefaults_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='restoreDefaults' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("restoreDefaults", "(Landroid/content/Context;)V", "GetRestoreDefaults_Landroid_content_Context_Handler")]
		public override unsafe void RestoreDefaults (global::Android.Content.Context p0)
		{
			// RestoreDefaults overrides a base member; a failed method lookup surfaces here on the
			// first call.
			if (id_restoreDefaults_Landroid_content_Context_ == IntPtr.Zero)
				id_restoreDefaults_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "restoreDefaults", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_restoreDefaults_Landroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "restoreDefaults", "(Landroid/content/Context;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Handler for setContentDescriptionWhenOff, paired with the On variant below, which sets
		/// the string for the other state.
		/// </summary>
		static Delegate cb_setContentDescriptionWhenOff_Ljava_lang_String_;
		static Delegate GetSetContentDescriptionWhenOff_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenOff_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenOff_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContentDescriptionWhenOff_Ljava_lang_String_);
			return cb_setContentDescriptionWhenOff_Ljava_lang_String_;
		}

		static void n_SetContentDescriptionWhenOff_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted to .NET without taking ownership of its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenOff (p0);
		}

		static IntPtr id_setContentDescriptionWhenOff_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setContentDescriptionWhenOff' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenOff", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenOff_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenOff (string p0)
		{
			if (id_setContentDescriptionWhenOff_Ljava_lang_String_ == IntPtr.Zero)
				id_setContentDescriptionWhenOff_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContentDescriptionWhenOff", "(Ljava/lang/String;)V");
			// A new Java string with a local reference is created before the try so the finally
			// below can always delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setContentDescriptionWhenOff_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContentDescriptionWhenOff", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the local reference whether or not the Java call threw, so repeated calls
				// do not accumulate references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for setContentDescriptionWhenOn, built once.
		/// </summary>
		static Delegate cb_setContentDescriptionWhenOn_Ljava_lang_String_;
		static Delegate GetSetContentDescriptionWhenOn_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenOn_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenOn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContentDescriptionWhenOn_Ljava_lang_String_);
			return cb_setContentDescriptionWhenOn_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path: convert the string, then call the virtual
		/// SetContentDescriptionWhenOn.
		/// </summary>
		static void n_SetContentDescriptionWhenOn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenOn (p0);
		}

		static IntPtr id_setContentDescriptionWhenOn_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setContentDescriptionWhenOn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenOn", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenOn_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenOn (string p0)
		{
			if (id_setContentDescriptionWhenOn_Ljava_lang_String_ == IntPtr.Zero)
				id_setContentDescriptionWhenOn_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContentDescriptionWhenOn", "(Ljava/lang/String;)V");
			// Same string lifetime as the Off variant: create it, pass it in one JValue slot,
			// delete it in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setContentDescriptionWhenOn_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContentDescriptionWhenOn", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for setRelativeRect on this class.
		/// </summary>
		static Delegate cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		static Delegate GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler ()
		{
			if (cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ == null)
				cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_);
			return cb_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		}

		static void n_SetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SbRectangle wrapper is borrowed from the Java caller, not owned.
			global::Com.Evsanix.Base.Geometry.SbRectangle p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Geometry.SbRectangle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRelativeRect (p0);
		}

		static IntPtr id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='setRelativeRect' and count(parameter)=1 and parameter[1][@type='com.evsanix.base.geometry.SbRectangle']]"
		[Register ("setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V", "GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler")]
		public override unsafe void SetRelativeRect (global::Com.Evsanix.Base.Geometry.SbRectangle p0)
		{
			// SetRelativeRect overrides the base; the lookup uses the full SbRectangle JNI type
			// name, which must match the Java declaration.
			if (id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ == IntPtr.Zero)
				id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ = JNIEnv.GetMethodID (class_ref, "setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Handler for the no-argument switchOff, so its delegate type takes only the environment
		/// and instance pointers.
		/// </summary>
		static Delegate cb_switchOff;
		static Delegate GetSwitchOffHandler ()
		{
			if (cb_switchOff == null)
				cb_switchOff = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SwitchOff);
			return cb_switchOff;
		}

		/// <summary>
		/// Java calls land here and run the virtual SwitchOff, so a managed override replaces or
		/// extends it.
		/// </summary>
		static void n_SwitchOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchOff ();
		}

		static IntPtr id_switchOff;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='switchOff' and count(parameter)=0]"
		[Register ("switchOff", "()V", "GetSwitchOffHandler")]
		public virtual unsafe void SwitchOff ()
		{
			// switchOff takes no arguments, so no JValue buffer is built and the call passes only
			// the handle and method ID.
			if (id_switchOff == IntPtr.Zero)
				id_switchOff = JNIEnv.GetMethodID (class_ref, "switchOff", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_switchOff);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "switchOff", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Handler for switchOn, mirroring switchOff.
		/// </summary>
		static Delegate cb_switchOn;
		static Delegate GetSwitchOnHandler ()
		{
			if (cb_switchOn == null)
				cb_switchOn = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SwitchOn);
			return cb_switchOn;
		}

		/// <summary>
		/// Runs the virtual SwitchOn on the managed wrapper of the Java instance.
		/// </summary>
		static void n_SwitchOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchOn ();
		}

		static IntPtr id_switchOn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='switchOn' and count(parameter)=0]"
		[Register ("switchOn", "()V", "GetSwitchOnHandler")]
		public virtual unsafe void SwitchOn ()
		{
			// SwitchOn and SwitchOff are separate Java methods with their own cached IDs; the
			// shown code keeps no on/off state on the C# side.
			if (id_switchOn == IntPtr.Zero)
				id_switchOn = JNIEnv.GetMethodID (class_ref, "switchOn", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_switchOn);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "switchOn", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Handler for updateEnabled(int), created on first request.
		/// </summary>
		static Delegate cb_updateEnabled_I;
		static Delegate GetUpdateEnabled_IHandler ()
		{
			if (cb_updateEnabled_I == null)
				cb_updateEnabled_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateEnabled_I);
			return cb_updateEnabled_I;
		}

		/// <summary>
		/// Passes the int from Java to the virtual UpdateEnabled.
		/// </summary>
		static void n_UpdateEnabled_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.OCRButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateEnabled (p0);
		}

		static IntPtr id_updateEnabled_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='OCRButton']/method[@name='updateEnabled' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateEnabled", "(I)V", "GetUpdateEnabled_IHandler")]
		public override unsafe void UpdateEnabled (int p0)
		{
			// UpdateEnabled overrides a base member; the shown code passes p0 through unchecked,
			// so any range rules belong to the Java method.
			if (id_updateEnabled_I == IntPtr.Zero)
				id_updateEnabled_I = JNIEnv.GetMethodID (class_ref, "updateEnabled", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same exact-type test as elsewhere: OCRButton itself calls virtually, while a C#
				// subclass calls the Java class's body directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_updateEnabled_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateEnabled", "(I)V"), __args);
			} finally {
			}
		}

	}
}
