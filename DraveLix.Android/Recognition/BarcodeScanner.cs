/*
 * Exposes a Java barcode scanner object to C# through JNI. Its int constants are read from static
 * Java fields, and its instance members call Java getters and waitForSetupCompleted on the wrapped
 * object. Each JNI field or method ID is looked up on first use and kept in a static field, and
 * all lookups go through the class reference from class_ref. Java objects that come back are
 * wrapped as RecognitionContext, BarcodeScannerSession or BarcodeScannerSettings peers, which take
 * over the returned local reference. Instances are only built around an existing Java reference.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android.Recognition {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/BarcodeScanner", DoNotGenerateAcw=true)]
	public sealed class BarcodeScanner : NativeHandle {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_BOTTOM_TO_TOP']"
		static IntPtr CODE_DIRECTION_BOTTOM_TO_TOP_jfieldId;
		/// <summary>
		/// Static int read through JNI. The field ID is resolved once against class_ref with the
		/// JNI signature "I" (int). The value itself is fetched from Java on every access, so only
		/// the ID is cached on the managed side.
		/// </summary>
		[Register ("CODE_DIRECTION_BOTTOM_TO_TOP")]
		public static int CodeDirectionBottomToTop {
			get {
				// A zero ID means the lookup has not happened yet. After the first read the stored
				// ID is reused for the life of the process.
				if (CODE_DIRECTION_BOTTOM_TO_TOP_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_BOTTOM_TO_TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_BOTTOM_TO_TOP", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_BOTTOM_TO_TOP_jfieldId);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_HORIZONTAL']"
		static IntPtr CODE_DIRECTION_HORIZONTAL_jfieldId;
		/// <summary>
		/// Same lazy field-ID pattern as CodeDirectionBottomToTop, reading the Java field
		/// CODE_DIRECTION_HORIZONTAL.
		/// </summary>
		[Register ("CODE_DIRECTION_HORIZONTAL")]
		public static int CodeDirectionHorizontal {
			get {
				if (CODE_DIRECTION_HORIZONTAL_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_HORIZONTAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_HORIZONTAL", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_HORIZONTAL_jfieldId);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_LEFT_TO_RIGHT']"
		static IntPtr CODE_DIRECTION_LEFT_TO_RIGHT_jfieldId;
		[Register ("CODE_DIRECTION_LEFT_TO_RIGHT")]
		public static int CodeDirectionLeftToRight {
			get {
				if (CODE_DIRECTION_LEFT_TO_RIGHT_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_LEFT_TO_RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_LEFT_TO_RIGHT", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_LEFT_TO_RIGHT_jfieldId);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_NONE']"
		static IntPtr CODE_DIRECTION_NONE_jfieldId;
		/// <summary>
		/// Same pattern again. The returned number is whatever the Java field holds, so compare
		/// against these properties rather than against literal values.
		/// </summary>
		[Register ("CODE_DIRECTION_NONE")]
		public static int CodeDirectionNone {
			get {
				if (CODE_DIRECTION_NONE_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_NONE", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_NONE_jfieldId);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_RIGHT_TO_LEFT']"
		static IntPtr CODE_DIRECTION_RIGHT_TO_LEFT_jfieldId;
		[Register ("CODE_DIRECTION_RIGHT_TO_LEFT")]
		public static int CodeDirectionRightToLeft {
			get {
				if (CODE_DIRECTION_RIGHT_TO_LEFT_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_RIGHT_TO_LEFT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_RIGHT_TO_LEFT", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_RIGHT_TO_LEFT_jfieldId);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_TOP_TO_BOTTOM']"
		static IntPtr CODE_DIRECTION_TOP_TO_BOTTOM_jfieldId;
		[Register ("CODE_DIRECTION_TOP_TO_BOTTOM")]
		public static int CodeDirectionTopToBottom {
			get {
				if (CODE_DIRECTION_TOP_TO_BOTTOM_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_TOP_TO_BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_TOP_TO_BOTTOM", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_TOP_TO_BOTTOM_jfieldId);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_VERTICAL']"
		static IntPtr CODE_DIRECTION_VERTICAL_jfieldId;
		/// <summary>
		/// Last of the direction constants. Each property keeps its own ID slot, so reading one
		/// does not resolve the others.
		/// </summary>
		[Register ("CODE_DIRECTION_VERTICAL")]
		public static int CodeDirectionVertical {
			get {
				if (CODE_DIRECTION_VERTICAL_jfieldId == IntPtr.Zero)
					CODE_DIRECTION_VERTICAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CODE_DIRECTION_VERTICAL", "I");
				return JNIEnv.GetStaticIntField (class_ref, CODE_DIRECTION_VERTICAL_jfieldId);
			}
		}
		/// <summary>
		/// Cache slot for the Java class. FindClass fills it on the first class_ref read and
		/// returns the stored handle afterwards, so every ID lookup in this class shares one class
		/// reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/recognition/BarcodeScanner", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class the base type treats as the dispatch boundary, paired with ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. Because the class is sealed, GetType() always
		/// equals it, so the members below call Java virtually and have no non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BarcodeScanner); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says how the passed reference is owned.
		/// Being internal, this constructor cannot be called from outside the assembly.
		/// </summary>
		internal BarcodeScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='getContext' and count(parameter)=0]"
		static IntPtr id_getContext;
		/// <summary>
		/// Calls getContext on the wrapped object each time it is read and wraps the result.
		/// TransferLocalRef makes the wrapper own the local reference JNI returned, and a null Java
		/// result gives null.
		/// </summary>
		public unsafe DraveLix.Android.Recognition.RecognitionContext Context {
			[Register ("getContext", "()Lcom/evsanix/recognition/RecognitionContext;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Lcom/evsanix/recognition/RecognitionContext;");
				try {
					return global::Java.Lang.Object.GetObject<Recognition.RecognitionContext> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='waitForSetupCompleted' and count(parameter)=0]"
		static IntPtr id_waitForSetupCompleted;
		/// <summary>
		/// Calls the Java waitForSetupCompleted on this object and returns its boolean unchanged.
		/// The method ID is resolved on the first call only.
		/// </summary>
		[global::Android.Runtime.Register ("waitForSetupCompleted", "()Z", "")]
		public unsafe bool WaitForSetupCompleted ()
		{
			if (id_waitForSetupCompleted == IntPtr.Zero)
				id_waitForSetupCompleted = JNIEnv.GetMethodID (class_ref, "waitForSetupCompleted", "()Z");
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_waitForSetupCompleted);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='isSetupComplete' and count(parameter)=0]"
		static IntPtr id_isSetupComplete;
		/// <summary>
		/// Queries isSetupComplete on every read, with no managed caching of the answer. The Java
		/// signature "()Z" means it returns a boolean.
		/// </summary>
		public unsafe bool IsSetupComplete {
			[Register ("isSetupComplete", "()Z", "GetIsSetupCompleteHandler")]
			get {
				if (id_isSetupComplete == IntPtr.Zero)
					id_isSetupComplete = JNIEnv.GetMethodID (class_ref, "isSetupComplete", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_isSetupComplete);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='getSession' and count(parameter)=0]"
		static IntPtr id_getSession;
		/// <summary>
		/// Each read calls getSession and wraps the returned Java object, so session members such
		/// as the recognized-code lists are reached through this property.
		/// </summary>
		public unsafe DraveLix.Android.Recognition.BarcodeScannerSession Session {
			[Register ("getSession", "()Lcom/evsanix/recognition/BarcodeScannerSession;", "GetGetSessionHandler")]
			get {
				if (id_getSession == IntPtr.Zero)
					id_getSession = JNIEnv.GetMethodID (class_ref, "getSession", "()Lcom/evsanix/recognition/BarcodeScannerSession;");
				try {
					return global::Java.Lang.Object.GetObject<Recognition.BarcodeScannerSession> (JNIEnv.CallObjectMethod (Handle, id_getSession), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='getSettings' and count(parameter)=0]"
		static IntPtr id_getSettings;
		/// <summary>
		/// Each read calls getSettings and wraps the returned Java object as
		/// BarcodeScannerSettings. Two reads can give two wrapper calls, but they refer to whatever
		/// Java returns each time.
		/// </summary>
		public unsafe DraveLix.Android.Recognition.BarcodeScannerSettings Settings {
			[Register ("getSettings", "()Lcom/evsanix/recognition/BarcodeScannerSettings;", "GetGetSettingsHandler")]
			get {
				if (id_getSettings == IntPtr.Zero)
					id_getSettings = JNIEnv.GetMethodID (class_ref, "getSettings", "()Lcom/evsanix/recognition/BarcodeScannerSettings;");
				try {
					return global::Java.Lang.Object.GetObject<Recognition.BarcodeScannerSettings> (JNIEnv.CallObjectMethod (Handle, id_getSettings), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_applySettings_Lcom_evsanix_recognition_BarcodeScannerSettings_;

		static IntPtr id_create_Lcom_evsanix_recognition_RecognitionContext_Lcom_evsanix_recognition_BarcodeScannerSettings_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		static IntPtr id_release_J;
	}
}
