/*
 * Exposes the Java CameraButton view class to C# through the Android.Runtime JNI layer. C# calls
 * look up a method ID once on the Java class. When the object is exactly CameraButton, the call is
 * virtual; for a managed subclass it goes nonvirtually to the Java class's own body. Java calls
 * come back through static n_ methods, reached by lazily built delegates, which find the managed
 * wrapper and invoke the virtual member so overrides run. The facing-direction int is read and
 * written straight through a cached field ID, and all IDs, delegates and the class handle are
 * shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Evsanix.Barcodepicker.Internal.Gui.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/gui/view/CameraButton", DoNotGenerateAcw=true)]
	public partial class CameraButton : global::Com.Evsanix.Base.View.SbRotatableImageButton {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/field[@name='STATE_NORMAL']"
		[Register ("STATE_NORMAL")]
		public const string StateNormal = (string) "normal";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/field[@name='STATE_PRESSED']"
		[Register ("STATE_PRESSED")]
		public const string StatePressed = (string) "pressed";
		/// <summary>
		/// JNI field ID for the Java int field mCameraFacingDirection; it stays IntPtr.Zero until
		/// the property is first read or written, then both accessors reuse it for every instance.
		/// </summary>
		static IntPtr mCameraFacingDirection_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/field[@name='mCameraFacingDirection']"
		[Register ("mCameraFacingDirection")]
		public int MCameraFacingDirection {
			// Reads the Java field directly with GetIntField, so no Java getter runs and a managed
			// subclass cannot intercept the read; Handle must refer to a live Java instance.
			get {
				// The lookup uses the signature "I" (a Java int) and happens at first access, so a
				// renamed or retyped field surfaces here rather than when the class is loaded.
				if (mCameraFacingDirection_jfieldId == IntPtr.Zero)
					mCameraFacingDirection_jfieldId = JNIEnv.GetFieldID (class_ref, "mCameraFacingDirection", "I");
				try {
					return JNIEnv.GetIntField (Handle, mCameraFacingDirection_jfieldId);
				} finally {
				}
			}
			// Stores the int without calling any Java method; SetCameraFacingDirection instead
			// goes through the Java method setCameraFacingDirection.
			set {
				if (mCameraFacingDirection_jfieldId == IntPtr.Zero)
					mCameraFacingDirection_jfieldId = JNIEnv.GetFieldID (class_ref, "mCameraFacingDirection", "I");
				try {
					JNIEnv.SetField (Handle, mCameraFacingDirection_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Global reference to the Java class, filled in by the first class_ref read and reused
		/// afterwards by every ID lookup in this class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument returns the stored handle when it is already set;
				// otherwise it looks the class up by its slash-separated JNI name and stores it.
				return JNIEnv.FindClass ("com/evsanix/barcodepicker/internal/gui/view/CameraButton", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide dispatch: when the runtime type is
		/// exactly CameraButton the wrappers make ordinary virtual Java calls, and for any managed
		/// subclass they call this Java class's implementation nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CameraButton); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer tells the base whether
		/// this wrapper takes over javaReference or only borrows it.
		/// </summary>
		protected CameraButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Z;

		/// <summary>
		/// Delegate kept in a static field so it is built once and stays reachable for as long as
		/// Java may call it; GetGetVisibilityIfTorchAvailableHandler fills it on first request.
		/// </summary>
		static Delegate cb_getVisibilityIfTorchAvailable;
		/// <summary>
		/// Named in the Register attribute of the getter below; the runtime asks for it when a
		/// managed subclass overrides VisibilityIfTorchAvailable and the Java method must be bound
		/// to a native callback.
		/// </summary>
		static Delegate GetGetVisibilityIfTorchAvailableHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetVisibilityIfTorchAvailable so a managed
			// exception is handed to Java instead of unwinding across the native boundary.
			if (cb_getVisibilityIfTorchAvailable == null)
				cb_getVisibilityIfTorchAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVisibilityIfTorchAvailable);
			return cb_getVisibilityIfTorchAvailable;
		}

		/// <summary>
		/// Entry point for Java: jnienv and native__this arrive as raw pointers and the int result
		/// goes back unchanged.
		/// </summary>
		static int n_GetVisibilityIfTorchAvailable (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the Java caller while GetObject finds or
			// creates the managed wrapper for it.
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a subclass override answers; the base getter
			// would call back into Java nonvirtually.
			return __this.VisibilityIfTorchAvailable;
		}

		/// <summary>
		/// Setter counterpart of cb_getVisibilityIfTorchAvailable, built the same lazy way by
		/// GetSetVisibilityIfTorchAvailable_IHandler.
		/// </summary>
		static Delegate cb_setVisibilityIfTorchAvailable_I;
		static Delegate GetSetVisibilityIfTorchAvailable_IHandler ()
		{
			if (cb_setVisibilityIfTorchAvailable_I == null)
				cb_setVisibilityIfTorchAvailable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVisibilityIfTorchAvailable_I);
			return cb_setVisibilityIfTorchAvailable_I;
		}

		static void n_SetVisibilityIfTorchAvailable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter so an override in a managed subclass receives the
			// value p0 that Java passed.
			__this.VisibilityIfTorchAvailable = p0;
		}

		/// <summary>
		/// Method IDs for the Java getter and setter, looked up on first use against class_ref and
		/// shared by all instances.
		/// </summary>
		static IntPtr id_getVisibilityIfTorchAvailable;
		static IntPtr id_setVisibilityIfTorchAvailable_I;
		/// <summary>
		/// Wraps the Java getVisibilityIfTorchAvailable and setVisibilityIfTorchAvailable pair as
		/// one int property; the shown code puts no limit on the int's range.
		/// </summary>
		public virtual int VisibilityIfTorchAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='getVisibilityIfTorchAvailable' and count(parameter)=0]"
			[Register ("getVisibilityIfTorchAvailable", "()I", "GetGetVisibilityIfTorchAvailableHandler")]
			get {
				if (id_getVisibilityIfTorchAvailable == IntPtr.Zero)
					id_getVisibilityIfTorchAvailable = JNIEnv.GetMethodID (class_ref, "getVisibilityIfTorchAvailable", "()I");
				try {
					// Example: for a plain CameraButton, GetType() equals ThresholdType and the
					// cached ID is called virtually. For a class derived from CameraButton in C#,
					// GetMethodID runs fresh on every access and the Java class's own body runs.
					// That keeps a subclass override that calls base from recursing into itself
					// through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVisibilityIfTorchAvailable);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisibilityIfTorchAvailable", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setVisibilityIfTorchAvailable' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVisibilityIfTorchAvailable", "(I)V", "GetSetVisibilityIfTorchAvailable_IHandler")]
			set {
				// The setter's ID is cached apart from the getter's because its name and signature
				// "(I)V" differ from "()I".
				if (id_setVisibilityIfTorchAvailable_I == IntPtr.Zero)
					id_setVisibilityIfTorchAvailable_I = JNIEnv.GetMethodID (class_ref, "setVisibilityIfTorchAvailable", "(I)V");
				try {
					// As in the getter, a managed subclass gets the nonvirtual call, so its override
					// does not call itself through Java.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setVisibilityIfTorchAvailable_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVisibilityIfTorchAvailable", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for adjustPlacement, which the runtime finds through the Register attribute on
		/// AdjustPlacement.
		/// </summary>
		static Delegate cb_adjustPlacement_III;
		static Delegate GetAdjustPlacement_IIIHandler ()
		{
			if (cb_adjustPlacement_III == null)
				cb_adjustPlacement_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_AdjustPlacement_III);
			return cb_adjustPlacement_III;
		}

		/// <summary>
		/// A Java-side call arrives here with its three ints in declared order and is forwarded
		/// unchanged to the virtual AdjustPlacement.
		/// </summary>
		static void n_AdjustPlacement_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdjustPlacement (p0, p1, p2);
		}

		static IntPtr id_adjustPlacement_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='adjustPlacement' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("adjustPlacement", "(III)V", "GetAdjustPlacement_IIIHandler")]
		public override unsafe void AdjustPlacement (int p0, int p1, int p2)
		{
			// GetMethodID on class_ref also finds a method CameraButton inherits in Java, so the
			// lookup works whether or not the Java class declares it itself.
			if (id_adjustPlacement_III == IntPtr.Zero)
				id_adjustPlacement_III = JNIEnv.GetMethodID (class_ref, "adjustPlacement", "(III)V");
			try {
				// Three JValue slots on the stack, with no heap allocation; they are valid only
				// for this call, which is why the arguments are packed right before the JNI call.
				JValue* __args = stackalloc JValue [3];
				// The order p0, p1, p2 must match the (III)V signature, since JNI reads the
				// arguments by position.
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
		/// Handler delegate for restoreDefaults(Context), cached after the first request.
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
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context argument is wrapped with DoNotTransfer, so the managed object does not
			// take ownership of the Java caller's reference.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RestoreDefaults (p0);
		}

		static IntPtr id_restoreDefaults_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='restoreDefaults' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("restoreDefaults", "(Landroid/content/Context;)V", "GetRestoreDefaults_Landroid_content_Context_Handler")]
		public override unsafe void RestoreDefaults (global::Android.Content.Context p0)
		{
			// The lookup names android.content.Context in JNI form, so the managed p0 must be a
			// Context for the call to match.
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
		/// Handler for setCameraFacingDirection, created once by
		/// GetSetCameraFacingDirection_IHandler.
		/// </summary>
		static Delegate cb_setCameraFacingDirection_I;
		static Delegate GetSetCameraFacingDirection_IHandler ()
		{
			if (cb_setCameraFacingDirection_I == null)
				cb_setCameraFacingDirection_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCameraFacingDirection_I);
			return cb_setCameraFacingDirection_I;
		}

		/// <summary>
		/// Forwards the int from Java to the virtual SetCameraFacingDirection.
		/// </summary>
		static void n_SetCameraFacingDirection_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraFacingDirection (p0);
		}

		static IntPtr id_setCameraFacingDirection_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setCameraFacingDirection' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCameraFacingDirection", "(I)V", "GetSetCameraFacingDirection_IHandler")]
		public virtual unsafe void SetCameraFacingDirection (int p0)
		{
			// Unlike the MCameraFacingDirection setter, this calls the Java method, so whatever
			// that method does besides storing the value also runs.
			if (id_setCameraFacingDirection_I == IntPtr.Zero)
				id_setCameraFacingDirection_I = JNIEnv.GetMethodID (class_ref, "setCameraFacingDirection", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCameraFacingDirection_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCameraFacingDirection", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Handler for setContentDescriptionWhenBack, cached once per process.
		/// </summary>
		static Delegate cb_setContentDescriptionWhenBack_Ljava_lang_String_;
		static Delegate GetSetContentDescriptionWhenBack_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenBack_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContentDescriptionWhenBack_Ljava_lang_String_);
			return cb_setContentDescriptionWhenBack_Ljava_lang_String_;
		}

		static void n_SetContentDescriptionWhenBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString converts the Java string to a .NET string; DoNotTransfer leaves the
			// local reference for the Java caller to release.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenBack (p0);
		}

		static IntPtr id_setContentDescriptionWhenBack_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setContentDescriptionWhenBack' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenBack", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenBack_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenBack (string p0)
		{
			if (id_setContentDescriptionWhenBack_Ljava_lang_String_ == IntPtr.Zero)
				id_setContentDescriptionWhenBack_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContentDescriptionWhenBack", "(Ljava/lang/String;)V");
			// NewString creates a Java string with a local reference; it is created before the try
			// so the finally always has a reference to free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setContentDescriptionWhenBack_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContentDescriptionWhenBack", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Deletes the local reference even when the Java call throws; without this,
				// repeated calls within one native frame would pile up local references toward the
				// JNI limit.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same lazy handler pattern for setContentDescriptionWhenFront.
		/// </summary>
		static Delegate cb_setContentDescriptionWhenFront_Ljava_lang_String_;
		static Delegate GetSetContentDescriptionWhenFront_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescriptionWhenFront_Ljava_lang_String_ == null)
				cb_setContentDescriptionWhenFront_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContentDescriptionWhenFront_Ljava_lang_String_);
			return cb_setContentDescriptionWhenFront_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setContentDescriptionWhenFront: the string is converted first,
		/// then the virtual method runs.
		/// </summary>
		static void n_SetContentDescriptionWhenFront_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetContentDescriptionWhenFront (p0);
		}

		static IntPtr id_setContentDescriptionWhenFront_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setContentDescriptionWhenFront' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentDescriptionWhenFront", "(Ljava/lang/String;)V", "GetSetContentDescriptionWhenFront_Ljava_lang_String_Handler")]
		public virtual unsafe void SetContentDescriptionWhenFront (string p0)
		{
			if (id_setContentDescriptionWhenFront_Ljava_lang_String_ == IntPtr.Zero)
				id_setContentDescriptionWhenFront_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContentDescriptionWhenFront", "(Ljava/lang/String;)V");
			// The Back and Front wrappers differ only in the Java method they call; both convert
			// the managed string to a Java string here.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setContentDescriptionWhenFront_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContentDescriptionWhenFront", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Same cleanup as the Back variant: the string's local reference is released after
				// the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for setRelativeRect, built on first request.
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
			global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Gui.View.CameraButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SbRectangle from Java is wrapped without taking ownership, like the Context
			// argument in restoreDefaults.
			global::Com.Evsanix.Base.Geometry.SbRectangle p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Geometry.SbRectangle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRelativeRect (p0);
		}

		static IntPtr id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.gui.view']/class[@name='CameraButton']/method[@name='setRelativeRect' and count(parameter)=1 and parameter[1][@type='com.evsanix.base.geometry.SbRectangle']]"
		[Register ("setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V", "GetSetRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_Handler")]
		public override unsafe void SetRelativeRect (global::Com.Evsanix.Base.Geometry.SbRectangle p0)
		{
			// SetRelativeRect overrides the base; the Java name and SbRectangle signature must
			// match the Java class exactly or the lookup fails on the first call.
			if (id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ == IntPtr.Zero)
				id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_ = JNIEnv.GetMethodID (class_ref, "setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The rectangle goes in the single JValue slot; dispatch then follows the same
				// exact-type test as the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRelativeRect_Lcom_evsanix_base_geometry_SbRectangle_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRelativeRect", "(Lcom/evsanix/base/geometry/SbRectangle;)V"), __args);
			} finally {
			}
		}

	}
}
