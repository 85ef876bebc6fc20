/*
 * Binds Java types from a barcode picker library's location, text-scanning and overlay packages to
 * managed code through JNI. Java calls into .NET through the static n_ methods. Each one wraps the
 * raw JNI handles with DoNotTransfer, so the references stay owned by the JNI call, and then
 * forwards to the managed member. The Get...Handler method paired with each n_ method builds that
 * delegate once and caches it. Calls from .NET into Java look up a method ID on first use and
 * store it in a static field before calling. ILocationHubListenerInvoker wraps a Java listener
 * object. ILocationHubListenerImplementor turns Java onLocationUpdate calls into a managed Handler
 * invocation that carries a LocationHubEventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Evsanix.Barcodepicker.Internal.Location {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/interface[@name='LocationHubListener']"
	[Register ("com/evsanix/barcodepicker/internal/location/LocationHubListener", DoNotGenerateAcw=true)]
	internal partial class ILocationHubListenerInvoker : global::Java.Lang.Object, global::Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {
		/// <summary>
		/// Global reference to the runtime Java class of the wrapped object. The constructor
		/// creates it, ThresholdClass returns it, and Dispose releases it. It is zero after
		/// disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Delegate cache for the onLocationUpdate callback. It stays null until the handler getter
		/// first runs, and every later request shares it.
		/// </summary>
		static Delegate cb_onLocationUpdate_Landroid_location_Location_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that routes Java's onLocationUpdate(Location) into
		/// n_OnLocationUpdate_Landroid_location_Location_. The delegate is created on the first
		/// request and reused afterward, so repeated registrations do not allocate again.
		/// </summary>
		static Delegate GetOnLocationUpdate_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationUpdate_Landroid_location_Location_ == null)
				cb_onLocationUpdate_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationUpdate_Landroid_location_Location_);
			return cb_onLocationUpdate_Landroid_location_Location_;
		}

		/// <summary>
		/// Java passes the environment pointer, the handle of the listener object and the Location
		/// handle. Both handles are wrapped with DoNotTransfer because the references belong to
		/// this JNI call, and the wrappers must not release them. The call then lands on the
		/// managed listener's OnLocationUpdate.
		/// </summary>
		static void n_OnLocationUpdate_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLocationUpdate_Landroid_location_Location_;

		/// <summary>
		/// Validate runs as an argument to the base constructor, so a handle of the wrong Java type
		/// throws InvalidCastException before the wrapper takes the handle. The body then fetches
		/// the object's class as a local reference, promotes it to a global one so it outlives this
		/// JNI frame, and deletes the local reference. The promotion must come before the delete.
		/// </summary>
		public ILocationHubListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr lref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Class reference for the listener interface, looked up once when the type is initialised.
		/// Validate uses it for the instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evsanix/barcodepicker/internal/location/LocationHubListener");

		/// <summary>
		/// Returns the per-instance class of the wrapped object rather than the interface class.
		/// The class therefore reflects whatever concrete Java type implements the listener.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILocationHubListenerInvoker); }
		}

		/// <summary>
		/// Wraps a raw handle as ILocationHubListener. The caller's JniHandleOwnership decides
		/// whether the wrapper takes over the reference.
		/// </summary>
		public static ILocationHubListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILocationHubListener> (handle, transfer);
		}

		/// <summary>
		/// Passes the handle through unchanged when the Java object is an instance of the listener
		/// interface. Otherwise it throws, and the message names the object's actual Java class so
		/// that a wrong cast can be traced.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.barcodepicker.internal.location.LocationHubListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once. Zeroing it afterward makes a second
		/// Dispose skip the delete. The base disposal runs last, after the class reference is gone.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	}
}

namespace Com.Evsanix.Barcodepicker.Internal.Location {
	// Java.Interop.EventHelperGenerator.GenerateEvents ()
	public  class LocationHubEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the Location delivered by one onLocationUpdate callback. A new instance is created
		/// for each callback, and P0 only reads it back.
		/// </summary>
		public LocationHubEventArgs (global::Android.Locations.Location p0)
		{
			this.p0 = p0;
		}

		global::Android.Locations.Location p0;
		public global::Android.Locations.Location P0 {
			get { return p0; }
		}
	}
}

namespace Com.Evsanix.Barcodepicker.Internal.Location {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/interface[@name='LocationHubListener']"
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/internal/location/LocationHubListenerImplementor")]
	internal sealed partial class ILocationHubListenerImplementor : global::Java.Lang.Object, global::Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListener {
		
		/// <summary>
		/// Object supplied at construction and passed as the sender argument on every Handler
		/// invocation.
		/// </summary>
		object sender;
		/// <summary>
		/// Public delegate field that subscribers combine into. While it is null, callbacks are
		/// dropped and __IsEmpty reports true.
		/// </summary>
		public EventHandler<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHubEventArgs> Handler;
		/// <summary>
		/// Creates the Java peer of the registered LocationHubListenerImplementor class in two
		/// steps. StartCreateInstance allocates it with the no-argument signature and returns a
		/// local reference, which the base takes over through TransferLocalRef.
		/// FinishCreateInstance then runs the Java constructor on that handle.
		/// </summary>
		public ILocationHubListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/internal/location/LocationHubListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnLocationUpdate (global::Android.Locations.Location p0)
		{
		
			// Copies Handler into a local first. If another thread removes the last subscriber
			// between the null check and the call, the invocation still uses the non-null copy.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHubEventArgs  (p0));
		}

		/// <summary>
		/// Reports whether no handler is subscribed. The argument must not be null, because its
		/// Handler field is read directly.
		/// </summary>
		internal static bool __IsEmpty (ILocationHubListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}


namespace Com.Evsanix.Barcodepicker.Internal.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/class[@name='LocationHub']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/location/LocationHub", DoNotGenerateAcw=true)]
	public partial class LocationHub : global::Java.Lang.Object, global::Android.Locations.ILocationListener {
		/// <summary>
		/// Cache slot for the LocationHub class reference. FindClass fills it through the ref
		/// parameter on first access. The new modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Each read calls FindClass with the cache field. After the first successful lookup the
		/// stored reference is returned instead of searching again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/barcodepicker/internal/location/LocationHub", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java LocationHub handle. No new Java object is created, and the
		/// transfer argument decides who owns the reference.
		/// </summary>
		protected LocationHub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Unlike the invoker, this is the fixed LocationHub class. The nonvirtual calls below use
		/// it to reach LocationHub's own Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocationHub); }
		}

		/// <summary>
		/// Delegate cache for Java calls to hasLocation on a managed subclass. It is created on the
		/// first request for the handler.
		/// </summary>
		static Delegate cb_hasLocation;
#pragma warning disable 0169
		static Delegate GetHasLocationHandler ()
		{
			if (cb_hasLocation == null)
				cb_hasLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasLocation);
			return cb_hasLocation;
		}

		/// <summary>
		/// Wraps the Java object without taking its reference and returns the managed HasLocation
		/// value to Java as its boolean result.
		/// </summary>
		static bool n_HasLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasLocation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for hasLocation. Zero means it has not been looked up yet, and it is filled on
		/// first use of HasLocation.
		/// </summary>
		static IntPtr id_hasLocation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/class[@name='LocationHub']/method[@name='hasLocation' and count(parameter)=0]"
		public virtual bool HasLocation {
			[Register ("hasLocation", "()Z", "GetHasLocationHandler")]
			get {
				if (id_hasLocation == IntPtr.Zero)
					id_hasLocation = JNIEnv.GetMethodID (class_ref, "hasLocation", "()Z");
				try {

					// An exact LocationHub instance gets a normal virtual call, so Java dispatches
					// as usual. A managed subclass gets a nonvirtual call on LocationHub's class,
					// so base.HasLocation runs the Java implementation instead of returning to the
					// managed override. For example, a subclass override that calls
					// base.HasLocation reaches this branch because GetType() differs from
					// ThresholdType. This branch looks the method ID up on every call instead of
					// caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_hasLocation);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasLocation", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for the static getInstance. It is looked up on first access to Instance and
		/// reused afterward.
		/// </summary>
		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/class[@name='LocationHub']/method[@name='getInstance' and count(parameter)=0]"
		public static global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub Instance {
			[Register ("getInstance", "()Lcom/evsanix/barcodepicker/internal/location/LocationHub;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/evsanix/barcodepicker/internal/location/LocationHub;");
				try {
					// Calls the static Java getInstance on the LocationHub class. TransferLocalRef
					// hands the returned local reference to the wrapper, so the wrapper releases
					// it and the caller has nothing to delete.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getLastKnownLocation(Context) that reach a managed
		/// override.
		/// </summary>
		static Delegate cb_getLastKnownLocation_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetLastKnownLocation_Landroid_content_Context_Handler ()
		{
			if (cb_getLastKnownLocation_Landroid_content_Context_ == null)
				cb_getLastKnownLocation_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLastKnownLocation_Landroid_content_Context_);
			return cb_getLastKnownLocation_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the Context without taking ownership and calls the managed GetLastKnownLocation.
		/// ToLocalJniHandle turns the returned Location into a local reference that Java receives
		/// as the method's result.
		/// </summary>
		static IntPtr n_GetLastKnownLocation_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location __ret = __this.GetLastKnownLocation (p0);
			IntPtr __ret_done = JNIEnv.ToLocalJniHandle (__ret);
			return __ret_done;
		}
#pragma warning restore 0169

		static IntPtr id_getLastKnownLocation_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/class[@name='LocationHub']/method[@name='getLastKnownLocation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getLastKnownLocation", "(Landroid/content/Context;)Landroid/location/Location;", "GetGetLastKnownLocation_Landroid_content_Context_Handler")]
		public virtual global::Android.Locations.Location GetLastKnownLocation (global::Android.Content.Context p0)
		{
			// Fills the method ID on first use. The exact-type versus subclass choice below
			// follows the same rule as HasLocation.
			if (id_getLastKnownLocation_Landroid_content_Context_ == IntPtr.Zero)
				id_getLastKnownLocation_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getLastKnownLocation", "(Landroid/content/Context;)Landroid/location/Location;");
			try {

				// p0 goes across as a JValue. The Java result comes back as a local reference, and
				// TransferLocalRef gives it to the Location wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallObjectMethod  (Handle, id_getLastKnownLocation_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastKnownLocation", "(Landroid/content/Context;)Landroid/location/Location;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isLocationPermissionGranted(Context) that reach a
		/// managed override.
		/// </summary>
		static Delegate cb_isLocationPermissionGranted_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsLocationPermissionGranted_Landroid_content_Context_Handler ()
		{
			if (cb_isLocationPermissionGranted_Landroid_content_Context_ == null)
				cb_isLocationPermissionGranted_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsLocationPermissionGranted_Landroid_content_Context_);
			return cb_isLocationPermissionGranted_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the Context without taking ownership and returns the managed answer to Java
		/// unchanged.
		/// </summary>
		static bool n_IsLocationPermissionGranted_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsLocationPermissionGranted (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isLocationPermissionGranted_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.location']/class[@name='LocationHub']/method[@name='isLocationPermissionGranted' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isLocationPermissionGranted", "(Landroid/content/Context;)Z", "GetIsLocationPermissionGranted_Landroid_content_Context_Handler")]
		public virtual bool IsLocationPermissionGranted (global::Android.Content.Context p0)
		{
			// Method ID cached on first call. The dispatch choice below matches
			// GetLastKnownLocation.
			if (id_isLocationPermissionGranted_Landroid_content_Context_ == IntPtr.Zero)
				id_isLocationPermissionGranted_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "isLocationPermissionGranted", "(Landroid/content/Context;)Z");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isLocationPermissionGranted_Landroid_content_Context_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLocationPermissionGranted", "(Landroid/content/Context;)Z"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the onLocationChanged callback of Android's ILocationListener, which
		/// LocationHub implements. The provider and status callbacks below follow the same pattern.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// Wraps the incoming Location without taking ownership and forwards it to the managed
		/// OnLocationChanged of this LocationHub.
		/// </summary>
		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onLocationChanged_Landroid_location_Location_;

		static Delegate cb_onProviderDisabled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnProviderDisabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderDisabled_Ljava_lang_String_ == null)
				cb_onProviderDisabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProviderDisabled_Ljava_lang_String_);
			return cb_onProviderDisabled_Ljava_lang_String_;
		}

		/// <summary>
		/// JNIEnv.GetString copies the Java string into a managed string. DoNotTransfer leaves the
		/// Java reference to the JNI frame.
		/// </summary>
		static void n_OnProviderDisabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderDisabled (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onProviderDisabled_Ljava_lang_String_;

		static Delegate cb_onProviderEnabled_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnProviderEnabled_Ljava_lang_String_Handler ()
		{
			if (cb_onProviderEnabled_Ljava_lang_String_ == null)
				cb_onProviderEnabled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProviderEnabled_Ljava_lang_String_);
			return cb_onProviderEnabled_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the provider name the same way as the disabled case, then forwards it to the
		/// managed OnProviderEnabled.
		/// </summary>
		static void n_OnProviderEnabled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProviderEnabled (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onProviderEnabled_Ljava_lang_String_;

		static Delegate cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_Handler ()
		{
			if (cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ == null)
				cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_);
			return cb_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;
		}

		/// <summary>
		/// The status int is cast directly to Availability, so any value Java sends becomes an enum
		/// value, even one without a named member. The provider string and the Bundle are converted
		/// without taking ownership.
		/// </summary>
		static void n_OnStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Availability p1 = (global::Android.Locations.Availability) native_p1;
			global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_onStatusChanged_Ljava_lang_String_ILandroid_os_Bundle_;

		static Delegate cb_start_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_content_Context_Handler ()
		{
			if (cb_start_Landroid_content_Context_ == null)
				cb_start_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Start_Landroid_content_Context_);
			return cb_start_Landroid_content_Context_;
		}

		/// <summary>
		/// Forwards a Java start(Context) call to the managed Start, with the Context wrapped
		/// without taking ownership.
		/// </summary>
		static void n_Start_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}
#pragma warning restore 0169

		static IntPtr id_start_Landroid_content_Context_;

		static Delegate cb_stop_Z;
#pragma warning disable 0169
		static Delegate GetStop_ZHandler ()
		{
			if (cb_stop_Z == null)
				cb_stop_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Stop_Z);
			return cb_stop_Z;
		}

		/// <summary>
		/// The boolean needs no conversion and passes straight to the managed Stop.
		/// </summary>
		static void n_Stop_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop (p0);
		}
#pragma warning restore 0169

		static IntPtr id_stop_Z;

		static Delegate cb_stopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_;
#pragma warning disable 0169
		static Delegate GetStopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_Handler ()
		{
			if (cb_stopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_ == null)
				cb_stopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_);
			return cb_stopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_;
		}

		/// <summary>
		/// The listener handle is wrapped as ILocationHubListener before it reaches the managed
		/// StopMapTracking. For a Java object, that wrapping goes through the interface check in
		/// ILocationHubListenerInvoker.
		/// </summary>
		static void n_StopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.LocationHub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListener p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Location.ILocationHubListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StopMapTracking (p0);
		}
#pragma warning restore 0169

		static IntPtr id_stopMapTracking_Lcom_evsanix_barcodepicker_internal_location_LocationHubListener_;
	}
}

namespace Com.Evsanix.Barcodepicker.Internal.Ocr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker.internal.ocr']/class[@name='TextScanner']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/ocr/TextScanner", DoNotGenerateAcw=true)]
	public partial class TextScanner : global::Java.Lang.Object {
		/// <summary>
		/// Cache slot that FindClass fills on the first read of class_ref. It hides the base member
		/// of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/barcodepicker/internal/ocr/TextScanner", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java TextScanner handle without creating a Java object.
		/// </summary>
		protected TextScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TextScanner); }
		}

		/// <summary>
		/// A C# const is copied into each calling assembly when that assembly is compiled. Changing
		/// this value has no effect on callers until they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("ENABLED")]
		public const bool Enabled = (bool) false;

		/// <summary>
		/// Delegate cache for Java calls to setHotSpot(float, float) that reach a managed override.
		/// </summary>
		static Delegate cb_setHotSpot_FF;
#pragma warning disable 0169
		static Delegate GetSetHotSpot_FFHandler ()
		{
			if (cb_setHotSpot_FF == null)
				cb_setHotSpot_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetHotSpot_FF);
			return cb_setHotSpot_FF;
		}

		/// <summary>
		/// Both floats pass through unchanged to the managed SetHotSpot.
		/// </summary>
		static void n_SetHotSpot_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Ocr.TextScanner __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Ocr.TextScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHotSpot (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setHotSpot_FF;

		static Delegate cb_setRegex_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRegex_Ljava_lang_String_Handler ()
		{
			if (cb_setRegex_Ljava_lang_String_ == null)
				cb_setRegex_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRegex_Ljava_lang_String_);
			return cb_setRegex_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string without taking over its reference, then
		/// calls the managed SetRegex.
		/// </summary>
		static void n_SetRegex_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Ocr.TextScanner __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Ocr.TextScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRegex (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setRegex_Ljava_lang_String_;

		static Delegate cb_start_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_content_Context_Handler ()
		{
			if (cb_start_Landroid_content_Context_ == null)
				cb_start_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Start_Landroid_content_Context_);
			return cb_start_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the Context without taking ownership and calls the managed Start of this
		/// TextScanner.
		/// </summary>
		static void n_Start_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.Ocr.TextScanner __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.Ocr.TextScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}
#pragma warning restore 0169

		static IntPtr id_start_Landroid_content_Context_;
	}
}

namespace Com.Evsanix.Barcodepicker.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker.internal']/class[@name='ScanOverlayInternal']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/internal/ScanOverlayInternal", DoNotGenerateAcw=true)]
	public abstract partial class ScanOverlayInternal : global::DraveLix.Android.ScanOverlay {
		/// <summary>
		/// Cache slot for the ScanOverlayInternal class reference, filled by FindClass on first
		/// access.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/barcodepicker/internal/ScanOverlayInternal", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java handle. This constructor and the Context constructor below are
		/// the only ways to build a subclass instance.
		/// </summary>
		protected ScanOverlayInternal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanOverlayInternal); }
		}

		/// <summary>
		/// The connectors below serve the abstract methods at the end of the class. Java calls on a
		/// managed subclass reach that subclass's override through them.
		/// </summary>
		static Delegate cb_setPinchToZoomEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetPinchToZoomEnabled_ZHandler ()
		{
			if (cb_setPinchToZoomEnabled_Z == null)
				cb_setPinchToZoomEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPinchToZoomEnabled_Z);
			return cb_setPinchToZoomEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean unchanged to the managed SetPinchToZoomEnabled override.
		/// </summary>
		static void n_SetPinchToZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPinchToZoomEnabled (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setPreviewMargins_II;
#pragma warning disable 0169
		static Delegate GetSetPreviewMargins_IIHandler ()
		{
			if (cb_setPreviewMargins_II == null)
				cb_setPreviewMargins_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetPreviewMargins_II);
			return cb_setPreviewMargins_II;
		}

		/// <summary>
		/// Forwards both ints unchanged to the managed SetPreviewMargins override.
		/// </summary>
		static void n_SetPreviewMargins_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPreviewMargins (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_setViewFinderActive_Z;
#pragma warning disable 0169
		static Delegate GetSetViewFinderActive_ZHandler ()
		{
			if (cb_setViewFinderActive_Z == null)
				cb_setViewFinderActive_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetViewFinderActive_Z);
			return cb_setViewFinderActive_Z;
		}

		/// <summary>
		/// Forwards the boolean unchanged to the managed SetViewFinderActive override.
		/// </summary>
		static void n_SetViewFinderActive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetViewFinderActive (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setViewfinderCenter_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetSetViewfinderCenter_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setViewfinderCenter_Landroid_graphics_PointF_ == null)
				cb_setViewfinderCenter_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetViewfinderCenter_Landroid_graphics_PointF_);
			return cb_setViewfinderCenter_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Wraps the PointF without taking ownership before calling the managed SetViewfinderCenter
		/// override.
		/// </summary>
		static void n_SetViewfinderCenter_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Barcodepicker.Internal.ScanOverlayInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetViewfinderCenter (p0);
		}
#pragma warning restore 0169

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker.internal']/class[@name='ScanOverlayInternal']/constructor[@name='ScanOverlayInternal' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe ScanOverlayInternal (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer is attached to this object.
			// Continuing would create a second Java object, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Puts the single constructor argument on the stack, which is why the constructor
				// is marked unsafe. The same buffer feeds both StartCreateInstance and
				// FinishCreateInstance.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The class is abstract, so this is always a managed subclass: its own Java peer is
				// created, so that the overrides reach managed code. The local ref from
				// StartCreateInstance is handed over with TransferLocalRef. FinishCreateInstance
				// then calls the Java constructor with the same Context argument.
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;)V", __args),
					JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal']/class[@name='ScanOverlayInternal']/method[@name='setPinchToZoomEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPinchToZoomEnabled", "(Z)V", "GetSetPinchToZoomEnabled_ZHandler")]
		public abstract void SetPinchToZoomEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal']/class[@name='ScanOverlayInternal']/method[@name='setPreviewMargins' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setPreviewMargins", "(II)V", "GetSetPreviewMargins_IIHandler")]
		public abstract void SetPreviewMargins (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal']/class[@name='ScanOverlayInternal']/method[@name='setViewFinderActive' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setViewFinderActive", "(Z)V", "GetSetViewFinderActive_ZHandler")]
		public abstract void SetViewFinderActive (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker.internal']/class[@name='ScanOverlayInternal']/method[@name='setViewfinderCenter' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF']]"
		[Register ("setViewfinderCenter", "(Landroid/graphics/PointF;)V", "GetSetViewfinderCenter_Landroid_graphics_PointF_Handler")]
		public abstract void SetViewfinderCenter (global::Android.Graphics.PointF p0);
	}
}
