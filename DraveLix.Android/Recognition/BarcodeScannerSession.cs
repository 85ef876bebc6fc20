/*
 * Wraps a Java barcode scanner session so C# code can read its code lists and last processed frame
 * ID and ask it to clear. It also lets Java call back into managed overrides of the same members.
 * Each public member is virtual: when the instance is exactly this type it calls the Java method
 * virtually, otherwise it calls this Java class's implementation non-virtually so a managed
 * override is not re-entered. Each Java-visible member has a static n_ callback that finds the
 * managed peer and forwards to the C# member. A matching Get...Handler builds that callback
 * delegate once, and the Register attributes name those handlers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace DraveLix.Android.Recognition {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/BarcodeScannerSession", DoNotGenerateAcw=true)]
	public partial class BarcodeScannerSession : NativeHandle {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession.WeakBarcodeReference']"
		[global::Android.Runtime.Register ("com/evsanix/recognition/BarcodeScannerSession$WeakBarcodeReference", DoNotGenerateAcw=true)]
		public class WeakBarcodeReference : global::Java.Lang.Ref.WeakReference {
			/// <summary>
			/// Only constructor, and protected, so managed code can wrap an existing Java reference
			/// or derive from this type. It cannot create a new Java weak reference through it.
			/// </summary>
			protected WeakBarcodeReference (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Cache slot filled by FindClass on first use. All method-ID lookups in this class resolve
		/// against this one class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/recognition/BarcodeScannerSession", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used in the non-virtual branch of each member, so a subclass still reaches
		/// this class's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each member. A managed subclass has a different runtime type,
		/// which switches calls to the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BarcodeScannerSession); }
		}

		/// <summary>
		/// Protected so managed subclasses can wrap an existing Java reference. The transfer value
		/// decides who releases the passed reference.
		/// </summary>
		protected BarcodeScannerSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for getAllRecognizedCodes, null until
		/// GetGetAllRecognizedCodesHandler first runs.
		/// </summary>
		static Delegate cb_getAllRecognizedCodes;
#pragma warning disable 0169
		/// <summary>
		/// Returns the same delegate on every call after the first. Keeping it in a static field
		/// keeps the registered callback reachable for the garbage collector.
		/// </summary>
		static Delegate GetGetAllRecognizedCodesHandler ()
		{
			if (cb_getAllRecognizedCodes == null)
				cb_getAllRecognizedCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllRecognizedCodes);
			return cb_getAllRecognizedCodes;
		}

		/// <summary>
		/// Runs when Java calls getAllRecognizedCodes on an object backed by a managed peer.
		/// DoNotTransfer leaves the incoming this reference owned by JNI. The managed IList is
		/// converted to a new local JNI handle that Java receives as its java.util.List.
		/// </summary>
		static IntPtr n_GetAllRecognizedCodes (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Barcode>.ToLocalJniHandle (__this.AllRecognizedCodes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getAllRecognizedCodes' and count(parameter)=0]"
		static IntPtr id_getAllRecognizedCodes;
		/// <summary>
		/// Fetches the list from Java on every read and wraps it as a JavaList of Barcode.
		/// TransferLocalRef hands the returned local reference to that wrapper.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> AllRecognizedCodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getAllRecognizedCodes' and count(parameter)=0]"
			[Register ("getAllRecognizedCodes", "()Ljava/util/List;", "GetGetAllRecognizedCodesHandler")]
			get {
				if (id_getAllRecognizedCodes == IntPtr.Zero)
					id_getAllRecognizedCodes = JNIEnv.GetMethodID (class_ref, "getAllRecognizedCodes", "()Ljava/util/List;");
				try {
					// Exact type uses a normal virtual call with the cached ID. In a subclass, a
					// virtual call would go back through the Java callback into the override, so
					// base access calls this class's Java method non-virtually. That branch looks
					// up its method ID on each call.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::DraveLix.Android.Recognition.Barcode>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllRecognizedCodes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::DraveLix.Android.Recognition.Barcode>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllRecognizedCodes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLastProcessedFrameId;
#pragma warning disable 0169
		static Delegate GetGetLastProcessedFrameIdHandler ()
		{
			if (cb_getLastProcessedFrameId == null)
				cb_getLastProcessedFrameId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastProcessedFrameId);
			return cb_getLastProcessedFrameId;
		}

		/// <summary>
		/// The Java long maps straight to the C# long, so the value is returned without any handle
		/// conversion.
		/// </summary>
		static long n_GetLastProcessedFrameId (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastProcessedFrameId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getLastProcessedFrameId' and count(parameter)=0]"
		static IntPtr id_getLastProcessedFrameId;
		/// <summary>
		/// The signature "()J" declares a Java long return. The value is read from Java on each
		/// access, not cached.
		/// </summary>
		public virtual unsafe long LastProcessedFrameId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getLastProcessedFrameId' and count(parameter)=0]"
			[Register ("getLastProcessedFrameId", "()J", "GetGetLastProcessedFrameIdHandler")]
			get {
				if (id_getLastProcessedFrameId == IntPtr.Zero)
					id_getLastProcessedFrameId = JNIEnv.GetMethodID (class_ref, "getLastProcessedFrameId", "()J");
				try {
					// Same exact-type check as AllRecognizedCodes: virtual call for this type,
					// non-virtual call for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getLastProcessedFrameId);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastProcessedFrameId", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getNewlyLocalizedCodes;
#pragma warning disable 0169
		static Delegate GetGetNewlyLocalizedCodesHandler ()
		{
			if (cb_getNewlyLocalizedCodes == null)
				cb_getNewlyLocalizedCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewlyLocalizedCodes);
			return cb_getNewlyLocalizedCodes;
		}

		/// <summary>
		/// Same path as n_GetAllRecognizedCodes, but it forwards to NewlyLocalizedCodes.
		/// </summary>
		static IntPtr n_GetNewlyLocalizedCodes (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Barcode>.ToLocalJniHandle (__this.NewlyLocalizedCodes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getNewlyLocalizedCodes' and count(parameter)=0]"
		static IntPtr id_getNewlyLocalizedCodes;
		/// <summary>
		/// A separate Java list from NewlyRecognizedCodes and AllRecognizedCodes, each fetched with
		/// its own JNI call.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> NewlyLocalizedCodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getNewlyLocalizedCodes' and count(parameter)=0]"
			[Register ("getNewlyLocalizedCodes", "()Ljava/util/List;", "GetGetNewlyLocalizedCodesHandler")]
			get {
				if (id_getNewlyLocalizedCodes == IntPtr.Zero)
					id_getNewlyLocalizedCodes = JNIEnv.GetMethodID (class_ref, "getNewlyLocalizedCodes", "()Ljava/util/List;");
				try {
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::DraveLix.Android.Recognition.Barcode>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getNewlyLocalizedCodes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::DraveLix.Android.Recognition.Barcode>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNewlyLocalizedCodes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getNewlyRecognizedCodes;
#pragma warning disable 0169
		static Delegate GetGetNewlyRecognizedCodesHandler ()
		{
			if (cb_getNewlyRecognizedCodes == null)
				cb_getNewlyRecognizedCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewlyRecognizedCodes);
			return cb_getNewlyRecognizedCodes;
		}

		/// <summary>
		/// Converts the override's result to a new local handle, so Java receives its own reference
		/// to the list.
		/// </summary>
		static IntPtr n_GetNewlyRecognizedCodes (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Barcode>.ToLocalJniHandle (__this.NewlyRecognizedCodes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getNewlyRecognizedCodes' and count(parameter)=0]"
		static IntPtr id_getNewlyRecognizedCodes;
		/// <summary>
		/// Like the other list properties, each read makes a fresh JNI call and wraps a new
		/// JavaList around the result.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::DraveLix.Android.Recognition.Barcode> NewlyRecognizedCodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getNewlyRecognizedCodes' and count(parameter)=0]"
			[Register ("getNewlyRecognizedCodes", "()Ljava/util/List;", "GetGetNewlyRecognizedCodesHandler")]
			get {
				if (id_getNewlyRecognizedCodes == IntPtr.Zero)
					id_getNewlyRecognizedCodes = JNIEnv.GetMethodID (class_ref, "getNewlyRecognizedCodes", "()Ljava/util/List;");
				try {
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::DraveLix.Android.Recognition.Barcode>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getNewlyRecognizedCodes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::DraveLix.Android.Recognition.Barcode>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNewlyRecognizedCodes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Forwards to Clear on the managed peer. With a void return, nothing is converted back to
		/// Java.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);;
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='clear' and count(parameter)=0]"
		static IntPtr id_clear;
		/// <summary>
		/// Has no return value. When a managed subclass calls base.Clear(), the non-virtual branch
		/// runs the Java clear itself instead of dispatching back to the override.
		/// </summary>
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clear);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the callback that takes one long argument. The _J suffix follows the
		/// JNI long parameter type.
		/// </summary>
		static Delegate cb_convertNativeToJavaBarcodeList_J;
#pragma warning disable 0169
		static Delegate GetConvertNativeToJavaBarcodeList_JHandler ()
		{
			if (cb_convertNativeToJavaBarcodeList_J == null)
				cb_convertNativeToJavaBarcodeList_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_ConvertNativeToJavaBarcodeList_J);
			return cb_convertNativeToJavaBarcodeList_J;
		}

		/// <summary>
		/// Passes the long p0 unchanged to ConvertNativeToJavaBarcodeList on the managed peer and
		/// returns the resulting list as a new local JNI handle.
		/// </summary>
		static IntPtr n_ConvertNativeToJavaBarcodeList_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Barcode>.ToLocalJniHandle (__this.ConvertNativeToJavaBarcodeList (p0));
		}
#pragma warning restore 0169

		static IntPtr id_convertNativeToJavaBarcodeList_J;

		/// <summary>
		/// Cached delegate for the release callback, built by GetRelease_JHandler on first use.
		/// </summary>
		static Delegate cb_release_J;
#pragma warning disable 0169
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_J == null)
				cb_release_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Release_J);
			return cb_release_J;
		}

		/// <summary>
		/// Passes p0 to Release on the managed peer, using the same DoNotTransfer handling of the
		/// incoming this reference as the other callbacks.
		/// </summary>
		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::DraveLix.Android.Recognition.BarcodeScannerSession __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);;
			__this.Release (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		static IntPtr id_release_J;
	}
}
