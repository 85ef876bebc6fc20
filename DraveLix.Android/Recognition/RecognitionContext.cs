/*
 * Wraps the Java recognition context, a `NativeHandle` subtype, exposing its status codes and
 * version string as read-only static properties and its frame-sequence calls as instance methods.
 * Each status property resolves its static field ID once and then reads the Java int on every
 * access, so the numbers come from the loaded Java class rather than from managed constants. The
 * two frame-sequence methods forward straight to the Java instance through cached method IDs. The
 * inherited `GetHandle`, `MNative` and `MOwnsHandle` work on the same Java object. Instances can
 * only be created inside this assembly, from an existing Java reference.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android.Recognition
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/recognition/RecognitionContext", DoNotGenerateAcw=true)]
    public sealed partial class RecognitionContext : global::DraveLix.Android.Recognition.NativeHandle {

        /// <summary>
        /// The class reference is found once and kept here. Every static field lookup and method ID
        /// lookup below goes through `class_ref`.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evsanix/recognition/RecognitionContext", ref java_class_handle);
            }
        }

        /// <summary>
        /// The class is sealed, so overriding both threshold members makes `GetType()` equal
        /// `ThresholdType` for every instance. The inherited `GetHandle` therefore always takes its
        /// virtual `CallLongMethod` branch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }
        protected override global::System.Type ThresholdType {
            get { return typeof (RecognitionContext); }
        }

        /// <summary>
        /// Internal: code outside this assembly cannot wrap a raw Java reference as a
        /// `RecognitionContext` directly.
        /// </summary>
        internal RecognitionContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Field IDs for the status constants. Each starts at zero and is filled by the first read
        /// of its property; after that only the value read is repeated.
        /// </summary>
        static IntPtr STATUS_FRAME_SEQUENCE_NOT_STARTED_jfieldId;
        [Register ("STATUS_FRAME_SEQUENCE_NOT_STARTED")]
        public static int StatusFrameSequenceNotStarted {
            get {
                if (STATUS_FRAME_SEQUENCE_NOT_STARTED_jfieldId == IntPtr.Zero)
                    STATUS_FRAME_SEQUENCE_NOT_STARTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_FRAME_SEQUENCE_NOT_STARTED", "I");
                // The int is fetched from Java on every call. Compare status results against these
                // properties rather than against literal numbers, because managed code holds no
                // copy of the values.
                return JNIEnv.GetStaticIntField (class_ref, STATUS_FRAME_SEQUENCE_NOT_STARTED_jfieldId);
            }
        }

        static IntPtr STATUS_INCONSISTENT_IMAGE_DATA_jfieldId;
        [Register ("STATUS_INCONSISTENT_IMAGE_DATA")]
        public static int StatusInconsistentImageData {
            get {
                if (STATUS_INCONSISTENT_IMAGE_DATA_jfieldId == IntPtr.Zero)
                    STATUS_INCONSISTENT_IMAGE_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_INCONSISTENT_IMAGE_DATA", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_INCONSISTENT_IMAGE_DATA_jfieldId);
            }
        }

        /// <summary>
        /// Each status property uses the same pattern: a lazily cached static field ID, then
        /// `GetStaticIntField` on the class reference rather than on an instance handle.
        /// </summary>
        static IntPtr STATUS_INTERNAL_ERROR_jfieldId;
        [Register ("STATUS_INTERNAL_ERROR")]
        public static int StatusInternalError {
            get {
                if (STATUS_INTERNAL_ERROR_jfieldId == IntPtr.Zero)
                    STATUS_INTERNAL_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_INTERNAL_ERROR", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_INTERNAL_ERROR_jfieldId);
            }
        }

        static IntPtr STATUS_INVALID_APP_ID_jfieldId;
        [Register ("STATUS_INVALID_APP_ID")]
        public static int StatusInvalidAppId {
            get {
                if (STATUS_INVALID_APP_ID_jfieldId == IntPtr.Zero)
                    STATUS_INVALID_APP_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_INVALID_APP_ID", "I");
                // Static fields are read through `class_ref`, not `Handle`, so these properties
                // work without any `RecognitionContext` instance.
                return JNIEnv.GetStaticIntField (class_ref, STATUS_INVALID_APP_ID_jfieldId);
            }
        }

        static IntPtr STATUS_INVALID_DEVICE_jfieldId;
        [Register ("STATUS_INVALID_DEVICE")]
        public static int StatusInvalidDevice {
            get {
                if (STATUS_INVALID_DEVICE_jfieldId == IntPtr.Zero)
                    STATUS_INVALID_DEVICE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_INVALID_DEVICE", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_INVALID_DEVICE_jfieldId);
            }
        }

        static IntPtr STATUS_INVALID_PLATFORM_jfieldId;
        [Register ("STATUS_INVALID_PLATFORM")]
        public static int StatusInvalidPlatform {
            get {
                if (STATUS_INVALID_PLATFORM_jfieldId == IntPtr.Zero)
                    STATUS_INVALID_PLATFORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_INVALID_PLATFORM", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_INVALID_PLATFORM_jfieldId);
            }
        }

        static IntPtr STATUS_INVALID_SDK_VERSION_jfieldId;
        [Register ("STATUS_INVALID_SDK_VERSION")]
        public static int StatusInvalidSdkVersion {
            get {
                if (STATUS_INVALID_SDK_VERSION_jfieldId == IntPtr.Zero)
                    STATUS_INVALID_SDK_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_INVALID_SDK_VERSION", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_INVALID_SDK_VERSION_jfieldId);
            }
        }

        /// <summary>
        /// The Java field name appears twice, in `Register` and in the lookup string. Both must
        /// match the Java constant, or the lookup fails on first access.
        /// </summary>
        static IntPtr STATUS_LICENSE_KEY_EXPIRED_jfieldId;
        [Register ("STATUS_LICENSE_KEY_EXPIRED")]
        public static int StatusLicenseKeyExpired {
            get {
                if (STATUS_LICENSE_KEY_EXPIRED_jfieldId == IntPtr.Zero)
                    STATUS_LICENSE_KEY_EXPIRED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_LICENSE_KEY_EXPIRED", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_LICENSE_KEY_EXPIRED_jfieldId);
            }
        }

        static IntPtr STATUS_LICENSE_KEY_MISSING_jfieldId;
        [Register ("STATUS_LICENSE_KEY_MISSING")]
        public static int StatusLicenseKeyMissing {
            get {
                if (STATUS_LICENSE_KEY_MISSING_jfieldId == IntPtr.Zero)
                    STATUS_LICENSE_KEY_MISSING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_LICENSE_KEY_MISSING", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_LICENSE_KEY_MISSING_jfieldId);
            }
        }

        /// <summary>
        /// The `_400` and `_403` suffixes are part of the Java field names. They are two distinct
        /// constants, read independently.
        /// </summary>
        static IntPtr STATUS_LICENSE_VALIDATION_FAILED_400_jfieldId;
        [Register ("STATUS_LICENSE_VALIDATION_FAILED_400")]
        public static int StatusLicenseValidationFailed400 {
            get {
                if (STATUS_LICENSE_VALIDATION_FAILED_400_jfieldId == IntPtr.Zero)
                    STATUS_LICENSE_VALIDATION_FAILED_400_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_LICENSE_VALIDATION_FAILED_400", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_LICENSE_VALIDATION_FAILED_400_jfieldId);
            }
        }

        static IntPtr STATUS_LICENSE_VALIDATION_FAILED_403_jfieldId;
        [Register ("STATUS_LICENSE_VALIDATION_FAILED_403")]
        public static int StatusLicenseValidationFailed403 {
            get {
                if (STATUS_LICENSE_VALIDATION_FAILED_403_jfieldId == IntPtr.Zero)
                    STATUS_LICENSE_VALIDATION_FAILED_403_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_LICENSE_VALIDATION_FAILED_403", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_LICENSE_VALIDATION_FAILED_403_jfieldId);
            }
        }

        static IntPtr STATUS_NO_NETWORK_CONNECTION_jfieldId;
        [Register ("STATUS_NO_NETWORK_CONNECTION")]
        public static int StatusNoNetworkConnection {
            get {
                if (STATUS_NO_NETWORK_CONNECTION_jfieldId == IntPtr.Zero)
                    STATUS_NO_NETWORK_CONNECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_NO_NETWORK_CONNECTION", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_NO_NETWORK_CONNECTION_jfieldId);
            }
        }

        /// <summary>
        /// Success is just another Java constant here. Nothing in this wrapper assumes a particular
        /// number for it, so test for equality with this property.
        /// </summary>
        static IntPtr STATUS_SUCCESS_jfieldId;
        [Register ("STATUS_SUCCESS")]
        public static int StatusSuccess {
            get {
                if (STATUS_SUCCESS_jfieldId == IntPtr.Zero)
                    STATUS_SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_SUCCESS", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_SUCCESS_jfieldId);
            }
        }

        static IntPtr STATUS_UNKNOWN_jfieldId;
        [Register ("STATUS_UNKNOWN")]
        public static int StatusUnknown {
            get {
                if (STATUS_UNKNOWN_jfieldId == IntPtr.Zero)
                    STATUS_UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_UNKNOWN", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_UNKNOWN_jfieldId);
            }
        }

        /// <summary>
        /// As with the other codes, a wrong descriptor (`I` here) would make the field lookup fail
        /// instead of returning a value.
        /// </summary>
        static IntPtr STATUS_UNSUPPORTED_IMAGE_DATA_jfieldId;
        [Register ("STATUS_UNSUPPORTED_IMAGE_DATA")]
        public static int StatusUnsupportedImageData {
            get {
                if (STATUS_UNSUPPORTED_IMAGE_DATA_jfieldId == IntPtr.Zero)
                    STATUS_UNSUPPORTED_IMAGE_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_UNSUPPORTED_IMAGE_DATA", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_UNSUPPORTED_IMAGE_DATA_jfieldId);
            }
        }

        static IntPtr STATUS_VALIDATION_FAILED_jfieldId;
        [Register ("STATUS_VALIDATION_FAILED")]
        public static int StatusValidationFailed {
            get {
                if (STATUS_VALIDATION_FAILED_jfieldId == IntPtr.Zero)
                    STATUS_VALIDATION_FAILED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STATUS_VALIDATION_FAILED", "I");
                return JNIEnv.GetStaticIntField (class_ref, STATUS_VALIDATION_FAILED_jfieldId);
            }
        }

        /// <summary>
        /// `VERSION` is the only non-int constant; its descriptor names `java.lang.String`.
        /// </summary>
        static IntPtr VERSION_jfieldId;
        [Register ("VERSION")]
        public static string Version {
            get {
                if (VERSION_jfieldId == IntPtr.Zero)
                    VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERSION", "Ljava/lang/String;");
                IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VERSION_jfieldId);
                // `GetString` converts the Java string to a managed string. With
                // `TransferLocalRef` it also frees the local reference returned by
                // `GetStaticObjectField`.
                return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Method ID caches, one per Java method and parameter signature. The field names spell out
        /// the JNI argument types so that overloads of `create` get separate slots.
        /// </summary>
        static IntPtr id_create_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_;
        static IntPtr id_create_Landroid_content_Context_Ljava_lang_String_Ljava_io_File_Ljava_lang_String_;
        static IntPtr id_endFrameSequence;
        static IntPtr id_processFrame_Lcom_evsanix_recognition_ImageDescription_arrayB;
        static IntPtr id_release_J;
        static IntPtr id_setFrameworkName_Ljava_lang_String_;
        static IntPtr id_setGeographicalLocation_FF;
        static IntPtr id_startNewFrameSequence;
        /// <summary>
        /// The empty connector string means Java cannot route `endFrameSequence` back into managed
        /// code. With the class sealed there is no override to route to, so a plain virtual call is
        /// enough.
        /// </summary>
        [Register ("endFrameSequence", "()V", "")]
        public unsafe void EndFrameSequence ()
        {
            // No frame-sequence state is kept in managed code. Each call forwards to the Java
            // instance as is, so any rule about calling start before end is applied by the Java
            // object.
            if (id_endFrameSequence == IntPtr.Zero)
                id_endFrameSequence = JNIEnv.GetMethodID (class_ref, "endFrameSequence", "()V");
            try {
                JNIEnv.CallVoidMethod  (Handle, id_endFrameSequence);
            } finally {
            }
        }

        /// <summary>
        /// Mirrors `EndFrameSequence`: the method ID is resolved once, then a direct
        /// `CallVoidMethod` runs on this instance's Java handle.
        /// </summary>
        [Register ("startNewFrameSequence", "()V", "")]
        public unsafe void StartNewFrameSequence ()
        {
            if (id_startNewFrameSequence == IntPtr.Zero)
                id_startNewFrameSequence = JNIEnv.GetMethodID (class_ref, "startNewFrameSequence", "()V");
            try {
                JNIEnv.CallVoidMethod  (Handle, id_startNewFrameSequence);
            } finally {
            }
        }
    }
}
