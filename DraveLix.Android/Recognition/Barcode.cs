/*
 * Exposes a Java barcode result class to C# through JNI. Static properties read the Java class's
 * public static constants, and instance properties call the Java object's getters on the wrapped
 * Handle. Each member looks up its JNI field or method ID on first use and keeps it in its own
 * static IntPtr, so later calls skip the lookup. Every lookup, and every static read, goes through
 * class_ref, which resolves the Java class once and then reuses it. Values themselves are never
 * stored on the C# side, so each property read is a new call into Java. Object results arrive as
 * local references that are handed over with TransferLocalRef to the call that converts them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace DraveLix.Android.Recognition
{
    /// <summary>
    /// DoNotGenerateAcw means no Android callable wrapper is generated for this type, so the Java
    /// class com/evsanix/recognition/Barcode must already be in the app. The type is sealed, so
    /// every instance wraps exactly this Java class.
    /// </summary>
    [Register("com/evsanix/recognition/Barcode", DoNotGenerateAcw=true)]
    public sealed class Barcode : NativeHandle
    {
        /// <summary>
        /// Wraps a Java reference that already exists rather than creating a new Java object;
        /// transfer tells the NativeHandle base how to treat ownership of javaReference. Being
        /// internal, this constructor can only be called from inside this assembly.
        /// </summary>
        internal Barcode (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached JNI field ID for the ALL_SYMBOLOGIES constant. IntPtr.Zero means the ID has not
        /// been looked up yet, and the getter below fills it in on first access and never resets
        /// it.
        /// </summary>
        static IntPtr ALL_SYMBOLOGIES_jfieldId;

        /// <summary>
        /// Reads a Java static int array, since "[I" is the JNI signature for int[]. The returned
        /// local reference is wrapped in a JavaArray&lt;int&gt;, which takes ownership of it
        /// through TransferLocalRef. A new wrapper is built on every read, so code that loops over
        /// the list should keep one result rather than reading the property again each time.
        /// </summary>
        [Register("ALL_SYMBOLOGIES")]
        public static IList<int> AllSymbologies {
            get {
                // The lookup runs only while the cached ID is still zero. After the first
                // successful lookup, every later read reuses the stored ID and skips the search by
                // name.
                if (ALL_SYMBOLOGIES_jfieldId == IntPtr.Zero)
                    ALL_SYMBOLOGIES_jfieldId =JNIEnv.GetStaticFieldID(class_ref, "ALL_SYMBOLOGIES", "[I");
                // GetStaticObjectField returns a local reference to the Java array. Handing it
                // straight to FromJniHandle leaves no managed code holding the raw handle
                // afterward.
                return JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, ALL_SYMBOLOGIES_jfieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as the array field. This Java field has signature "I",
        /// though, so its value comes back from GetStaticIntField as a plain int with no reference
        /// to release.
        /// </summary>
        static IntPtr SC_COMPOSITE_FLAG_GS1_A_jfieldId;

        /// <summary>
        /// The constant is read on every access instead of being copied into a C# const, so it
        /// always matches the Java class that is loaded at run time.
        /// </summary>
        [Register ("SC_COMPOSITE_FLAG_GS1_A")]
        public static int ScCompositeFlagGs1A {
            get {
                if (SC_COMPOSITE_FLAG_GS1_A_jfieldId == IntPtr.Zero)
                    SC_COMPOSITE_FLAG_GS1_A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SC_COMPOSITE_FLAG_GS1_A", "I");
                return JNIEnv.GetStaticIntField (class_ref, SC_COMPOSITE_FLAG_GS1_A_jfieldId);
            }
        }

        /// <summary>
        /// Each constant has its own cached ID field. If two properties shared one field, whichever
        /// ran first would store its ID, and the other would then read the wrong Java field.
        /// </summary>
        static IntPtr SC_COMPOSITE_FLAG_GS1_B_jfieldId;

        [Register ("SC_COMPOSITE_FLAG_GS1_B")]
        public static int ScCompositeFlagGs1B {
            get {
                if (SC_COMPOSITE_FLAG_GS1_B_jfieldId == IntPtr.Zero)
                    SC_COMPOSITE_FLAG_GS1_B_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SC_COMPOSITE_FLAG_GS1_B", "I");
                return JNIEnv.GetStaticIntField (class_ref, SC_COMPOSITE_FLAG_GS1_B_jfieldId);
            }
        }

        /// <summary>
        /// The name string and the "I" signature must both match the Java field exactly. A mismatch
        /// surfaces at the first read of the property, not at build time.
        /// </summary>
        static IntPtr SC_COMPOSITE_FLAG_GS1_C_jfieldId;

        [Register ("SC_COMPOSITE_FLAG_GS1_C")]
        public static int ScCompositeFlagGs1C {
            get {
                if (SC_COMPOSITE_FLAG_GS1_C_jfieldId == IntPtr.Zero)
                    SC_COMPOSITE_FLAG_GS1_C_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SC_COMPOSITE_FLAG_GS1_C", "I");
                return JNIEnv.GetStaticIntField (class_ref, SC_COMPOSITE_FLAG_GS1_C_jfieldId);
            }
        }

        /// <summary>
        /// Like the other flag getters, this one does no validation: it returns whatever int the
        /// Java field holds.
        /// </summary>
        static IntPtr SC_COMPOSITE_FLAG_LINKED_jfieldId;

        [Register ("SC_COMPOSITE_FLAG_LINKED")]
        public static int ScCompositeFlagLinked {
            get {
                if (SC_COMPOSITE_FLAG_LINKED_jfieldId == IntPtr.Zero)
                    SC_COMPOSITE_FLAG_LINKED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SC_COMPOSITE_FLAG_LINKED", "I");
                return JNIEnv.GetStaticIntField (class_ref, SC_COMPOSITE_FLAG_LINKED_jfieldId);
            }
        }

        /// <summary>
        /// Only the string passed to GetStaticFieldID decides which Java field is read. The
        /// Register name and the C# property name play no part in this lookup.
        /// </summary>
        static IntPtr SC_COMPOSITE_FLAG_NONE_jfieldId;

        [Register ("SC_COMPOSITE_FLAG_NONE")]
        public static int ScCompositeFlagNone {
            get {
                if (SC_COMPOSITE_FLAG_NONE_jfieldId == IntPtr.Zero)
                    SC_COMPOSITE_FLAG_NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SC_COMPOSITE_FLAG_NONE", "I");
                return JNIEnv.GetStaticIntField (class_ref, SC_COMPOSITE_FLAG_NONE_jfieldId);
            }
        }

        /// <summary>
        /// Returned unchanged from Java. Nothing here checks whether this value differs from the
        /// other flag constants.
        /// </summary>
        static IntPtr SC_COMPOSITE_FLAG_UNKNOWN_jfieldId;

        [Register ("SC_COMPOSITE_FLAG_UNKNOWN")]
        public static int ScCompositeFlagUnknown {
            get {
                if (SC_COMPOSITE_FLAG_UNKNOWN_jfieldId == IntPtr.Zero)
                    SC_COMPOSITE_FLAG_UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SC_COMPOSITE_FLAG_UNKNOWN", "I");
                return JNIEnv.GetStaticIntField (class_ref, SC_COMPOSITE_FLAG_UNKNOWN_jfieldId);
            }
        }

        /// <summary>
        /// Worked trace: the first read of SymbologyAztec finds this ID at zero. It asks JNI for
        /// the static field "SYMBOLOGY_AZTEC" of type "I", stores the ID, then reads the int. A
        /// second read goes straight to GetStaticIntField with the stored ID.
        /// </summary>
        static IntPtr SYMBOLOGY_AZTEC_jfieldId;

        [Register ("SYMBOLOGY_AZTEC")]
        public static int SymbologyAztec {
            get {
                if (SYMBOLOGY_AZTEC_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_AZTEC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_AZTEC", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_AZTEC_jfieldId);
            }
        }

        /// <summary>
        /// Renaming the Java field requires changing this string. Changing only the C# property
        /// name has no effect on which Java field is read.
        /// </summary>
        static IntPtr SYMBOLOGY_CODABAR_jfieldId;

        [Register ("SYMBOLOGY_CODABAR")]
        public static int SymbologyCodabar {
            get {
                if (SYMBOLOGY_CODABAR_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_CODABAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_CODABAR", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_CODABAR_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_CODE11_jfieldId;

        [Register ("SYMBOLOGY_CODE11")]
        public static int SymbologyCode11 {
            get {
                if (SYMBOLOGY_CODE11_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_CODE11_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_CODE11", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_CODE11_jfieldId);
            }
        }

        /// <summary>
        /// The symbology constants are independent reads. This class assumes no ordering or
        /// relation between their values.
        /// </summary>
        static IntPtr SYMBOLOGY_CODE128_jfieldId;

        [Register ("SYMBOLOGY_CODE128")]
        public static int SymbologyCode128 {
            get {
                if (SYMBOLOGY_CODE128_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_CODE128_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_CODE128", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_CODE128_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_CODE25_jfieldId;

        [Register ("SYMBOLOGY_CODE25")]
        public static int SymbologyCode25 {
            get {
                if (SYMBOLOGY_CODE25_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_CODE25_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_CODE25", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_CODE25_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_CODE39_jfieldId;

        [Register ("SYMBOLOGY_CODE39")]
        public static int SymbologyCode39 {
            get {
                if (SYMBOLOGY_CODE39_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_CODE39_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_CODE39", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_CODE39_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_CODE93_jfieldId;

        [Register ("SYMBOLOGY_CODE93")]
        public static int SymbologyCode93 {
            get {
                if (SYMBOLOGY_CODE93_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_CODE93_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_CODE93", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_CODE93_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_DATA_MATRIX_jfieldId;

        [Register ("SYMBOLOGY_DATA_MATRIX")]
        public static int SymbologyDataMatrix {
            get {
                if (SYMBOLOGY_DATA_MATRIX_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_DATA_MATRIX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_DATA_MATRIX", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_DATA_MATRIX_jfieldId);
            }
        }

        /// <summary>
        /// Same two-step pattern: resolve the field ID once, then read the static int from
        /// class_ref on each access.
        /// </summary>
        static IntPtr SYMBOLOGY_EAN13_jfieldId;

        [Register ("SYMBOLOGY_EAN13")]
        public static int SymbologyEan13 {
            get {
                if (SYMBOLOGY_EAN13_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_EAN13_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_EAN13", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_EAN13_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_EAN8_jfieldId;

        [Register ("SYMBOLOGY_EAN8")]
        public static int SymbologyEan8 {
            get {
                if (SYMBOLOGY_EAN8_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_EAN8_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_EAN8", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_EAN8_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_FIVE_DIGIT_ADD_ON_jfieldId;

        [Register ("SYMBOLOGY_FIVE_DIGIT_ADD_ON")]
        public static int SymbologyFiveDigitAddOn {
            get {
                if (SYMBOLOGY_FIVE_DIGIT_ADD_ON_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_FIVE_DIGIT_ADD_ON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_FIVE_DIGIT_ADD_ON", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_FIVE_DIGIT_ADD_ON_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_GS1_DATABAR_jfieldId;

        [Register ("SYMBOLOGY_GS1_DATABAR")]
        public static int SymbologyGs1Databar {
            get {
                if (SYMBOLOGY_GS1_DATABAR_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_GS1_DATABAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_GS1_DATABAR", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_GS1_DATABAR_jfieldId);
            }
        }

        /// <summary>
        /// This ID is separate from the plain DataBar field's ID, even though the Java field names
        /// share a prefix. JNI matches field names exactly.
        /// </summary>
        static IntPtr SYMBOLOGY_GS1_DATABAR_EXPANDED_jfieldId;

        [Register ("SYMBOLOGY_GS1_DATABAR_EXPANDED")]
        public static int SymbologyGs1DatabarExpanded {
            get {
                if (SYMBOLOGY_GS1_DATABAR_EXPANDED_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_GS1_DATABAR_EXPANDED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_GS1_DATABAR_EXPANDED", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_GS1_DATABAR_EXPANDED_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_GS1_DATABAR_LIMITED_jfieldId;

        [Register ("SYMBOLOGY_GS1_DATABAR_LIMITED")]
        public static int SymbologyGs1DatabarLimited {
            get {
                if (SYMBOLOGY_GS1_DATABAR_LIMITED_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_GS1_DATABAR_LIMITED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_GS1_DATABAR_LIMITED", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_GS1_DATABAR_LIMITED_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_INTERLEAVED_2_OF_5_jfieldId;

        [Register ("SYMBOLOGY_INTERLEAVED_2_OF_5")]
        public static int SymbologyInterleaved2Of5 {
            get {
                if (SYMBOLOGY_INTERLEAVED_2_OF_5_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_INTERLEAVED_2_OF_5_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_INTERLEAVED_2_OF_5", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_INTERLEAVED_2_OF_5_jfieldId);
            }
        }

        /// <summary>
        /// Read from Java on every access. Callers that need the value repeatedly can keep it in a
        /// local variable to avoid crossing into Java each time.
        /// </summary>
        static IntPtr SYMBOLOGY_KIX_jfieldId;

        [Register ("SYMBOLOGY_KIX")]
        public static int SymbologyKix {
            get {
                if (SYMBOLOGY_KIX_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_KIX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_KIX", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_KIX_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_MAXICODE_jfieldId;

        [Register ("SYMBOLOGY_MAXICODE")]
        public static int SymbologyMaxicode {
            get {
                if (SYMBOLOGY_MAXICODE_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_MAXICODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_MAXICODE", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_MAXICODE_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_MICRO_PDF417_jfieldId;

        [Register ("SYMBOLOGY_MICRO_PDF417")]
        public static int SymbologyMicroPdf417 {
            get {
                if (SYMBOLOGY_MICRO_PDF417_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_MICRO_PDF417_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_MICRO_PDF417", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_MICRO_PDF417_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_MSI_PLESSEY_jfieldId;

        [Register ("SYMBOLOGY_MSI_PLESSEY")]
        public static int SymbologyMsiPlessey {
            get {
                if (SYMBOLOGY_MSI_PLESSEY_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_MSI_PLESSEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_MSI_PLESSEY", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_MSI_PLESSEY_jfieldId);
            }
        }

        /// <summary>
        /// Same lazy field-ID pattern. The value is looked up by the exact Java name
        /// "SYMBOLOGY_PDF417".
        /// </summary>
        static IntPtr SYMBOLOGY_PDF417_jfieldId;

        [Register ("SYMBOLOGY_PDF417")]
        public static int SymbologyPdf417 {
            get {
                if (SYMBOLOGY_PDF417_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_PDF417_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_PDF417", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_PDF417_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_QR_jfieldId;

        [Register ("SYMBOLOGY_QR")]
        public static int SymbologyQr {
            get {
                if (SYMBOLOGY_QR_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_QR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_QR", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_QR_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_RM4SCC_jfieldId;

        [Register ("SYMBOLOGY_RM4SCC")]
        public static int SymbologyRm4scc {
            get {
                if (SYMBOLOGY_RM4SCC_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_RM4SCC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_RM4SCC", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_RM4SCC_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_TWO_DIGIT_ADD_ON_jfieldId;

        [Register ("SYMBOLOGY_TWO_DIGIT_ADD_ON")]
        public static int SymbologyTwoDigitAddOn {
            get {
                if (SYMBOLOGY_TWO_DIGIT_ADD_ON_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_TWO_DIGIT_ADD_ON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_TWO_DIGIT_ADD_ON", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_TWO_DIGIT_ADD_ON_jfieldId);
            }
        }

        /// <summary>
        /// Returned as-is from the Java constant; this getter does no mapping or checks.
        /// </summary>
        static IntPtr SYMBOLOGY_UNKNOWN_jfieldId;

        [Register ("SYMBOLOGY_UNKNOWN")]
        public static int SymbologyUnknown {
            get {
                if (SYMBOLOGY_UNKNOWN_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_UNKNOWN", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_UNKNOWN_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_UPCA_jfieldId;

        [Register ("SYMBOLOGY_UPCA")]
        public static int SymbologyUpca {
            get {
                if (SYMBOLOGY_UPCA_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_UPCA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_UPCA", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_UPCA_jfieldId);
            }
        }

        static IntPtr SYMBOLOGY_UPCE_jfieldId;

        [Register ("SYMBOLOGY_UPCE")]
        public static int SymbologyUpce {
            get {
                if (SYMBOLOGY_UPCE_jfieldId == IntPtr.Zero)
                    SYMBOLOGY_UPCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SYMBOLOGY_UPCE", "I");
                return JNIEnv.GetStaticIntField (class_ref, SYMBOLOGY_UPCE_jfieldId);
            }
        }

        /// <summary>
        /// Holds the class reference once FindClass has resolved it. It stays zero until the first
        /// read of class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Passing java_class_handle by ref lets FindClass do the search only while the handle is
        /// zero and return the stored handle afterward. As a result, every field and method ID in
        /// this class is resolved against one shared class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evsanix/recognition/Barcode", ref java_class_handle);
            }
        }

        /// <summary>
        /// Reports this binding's Java class and managed type to the NativeHandle base. Both name
        /// Barcode's own class, the same class_ref that the method IDs below are resolved against.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Barcode); }
        }

        static IntPtr id_ctor_ILjava_lang_String_;
        static IntPtr id_getCompositeFlag;
        /// <summary>
        /// The method ID comes from class_ref, not from the object's runtime class, and is then
        /// used with this instance's Handle. "()I" means the Java method takes no arguments and
        /// returns int.
        /// </summary>
        public int CompositeFlag {
            [Register ("getCompositeFlag", "()I", "GetGetCompositeFlagHandler")]
            get {
                if (id_getCompositeFlag == IntPtr.Zero)
                    id_getCompositeFlag = JNIEnv.GetMethodID (class_ref, "getCompositeFlag", "()I");
                try {
                    // CallIntMethod calls getCompositeFlag on the Java object behind Handle. An
                    // int result needs no reference cleanup.
                    return JNIEnv.CallIntMethod  (Handle, id_getCompositeFlag);
                } finally {
                }
            }
        }

        static IntPtr id_getData;
        /// <summary>
        /// "()Ljava/lang/String;" is the signature of a no-argument method that returns a Java
        /// String.
        /// </summary>
        public string Data {
            [Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
            get {
                if (id_getData == IntPtr.Zero)
                    id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/lang/String;");
                try {
                    // CallObjectMethod returns a local reference to the Java String. GetString
                    // turns it into a managed string and, through TransferLocalRef, takes over
                    // that reference so it does not outlive the call.
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_getFrameId;
        /// <summary>
        /// A plain int result: each read calls getFrameId on the Java object again, and nothing is
        /// kept on the C# side.
        /// </summary>
        public int FrameId {
            [Register ("getFrameId", "()I", "GetGetFrameIdHandler")]
            get {
                if (id_getFrameId == IntPtr.Zero)
                    id_getFrameId = JNIEnv.GetMethodID (class_ref, "getFrameId", "()I");
                try {
                    return JNIEnv.CallIntMethod  (Handle, id_getFrameId);
                } finally {
                }
            }
        }

        static IntPtr id_isGs1DataCarrier;
        /// <summary>
        /// "()Z" marks a Java boolean return, so the call goes through CallBooleanMethod rather
        /// than CallIntMethod.
        /// </summary>
        public bool IsGs1DataCarrier {
            [Register ("isGs1DataCarrier", "()Z", "GetIsGs1DataCarrierHandler")]
            get {
                if (id_isGs1DataCarrier == IntPtr.Zero)
                    id_isGs1DataCarrier = JNIEnv.GetMethodID (class_ref, "isGs1DataCarrier", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod  (Handle, id_isGs1DataCarrier);
                } finally {
                }
            }
        }

        static IntPtr id_isRecognized;
        /// <summary>
        /// This is a separate JNI call from the other getters. Reading several properties of one
        /// Barcode costs one trip into Java for each property.
        /// </summary>
        public bool IsRecognized {
            [Register ("isRecognized", "()Z", "GetIsRecognizedHandler")]
            get {
                if (id_isRecognized == IntPtr.Zero)
                    id_isRecognized = JNIEnv.GetMethodID (class_ref, "isRecognized", "()Z");
                try {
                    return JNIEnv.CallBooleanMethod  (Handle, id_isRecognized);
                } finally {
                }
            }
        }

        static IntPtr id_getLocation;
        /// <summary>
        /// The getter returns another bound type, not a primitive. The signature names the Java
        /// class com/evsanix/recognition/Quadrilateral.
        /// </summary>
        public global::DraveLix.Android.Recognition.Quadrilateral Location {
            [Register ("getLocation", "()Lcom/evsanix/recognition/Quadrilateral;", "GetGetLocationHandler")]
            get {
                if (id_getLocation == IntPtr.Zero)
                    id_getLocation = JNIEnv.GetMethodID (class_ref, "getLocation", "()Lcom/evsanix/recognition/Quadrilateral;");
                try {
                    // GetObject<Quadrilateral> wraps the returned local reference in the managed
                    // Quadrilateral binding and takes ownership of it through TransferLocalRef.
                    return global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.Quadrilateral> (JNIEnv.CallObjectMethod  (Handle, id_getLocation), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_getSymbolCount;
        /// <summary>
        /// Comes back as a raw int from getSymbolCount. No range check is applied here.
        /// </summary>
        public int SymbolCount {
            [Register ("getSymbolCount", "()I", "GetGetSymbolCountHandler")]
            get {
                if (id_getSymbolCount == IntPtr.Zero)
                    id_getSymbolCount = JNIEnv.GetMethodID (class_ref, "getSymbolCount", "()I");
                try {
                    return JNIEnv.CallIntMethod  (Handle, id_getSymbolCount);
                } finally {
                }
            }
        }

        static IntPtr id_getSymbology;
        /// <summary>
        /// Returns the Java int code as-is. It is not mapped to a C# enum, and the static Symbology
        /// properties read their constants from the same Java class.
        /// </summary>
        public int Symbology {
            [Register ("getSymbology", "()I", "GetGetSymbologyHandler")]
            get {
                if (id_getSymbology == IntPtr.Zero)
                    id_getSymbology = JNIEnv.GetMethodID (class_ref, "getSymbology", "()I");
                try {
                    return JNIEnv.CallIntMethod  (Handle, id_getSymbology);
                } finally {
                }
            }
        }

        static IntPtr id_getSymbologyName;
        /// <summary>
        /// Handled the same way as Data: the Java String's local reference goes straight to
        /// GetString with TransferLocalRef.
        /// </summary>
        public string SymbologyName {
            [Register ("getSymbologyName", "()Ljava/lang/String;", "GetGetSymbologyNameHandler")]
            get {
                if (id_getSymbologyName == IntPtr.Zero)
                    id_getSymbologyName = JNIEnv.GetMethodID (class_ref, "getSymbologyName", "()Ljava/lang/String;");
                try {
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSymbologyName), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_getRawData;
        /// <summary>
        /// Exposed as a method rather than a property. "()[B" is the JNI signature for a
        /// no-argument method that returns byte[].
        /// </summary>
        [Register ("getRawData", "()[B", "")]
        public byte[] GetRawData ()
        {
            if (id_getRawData == IntPtr.Zero)
                id_getRawData = JNIEnv.GetMethodID (class_ref, "getRawData", "()[B");
            try {
                // GetArray converts the returned Java array reference into a managed Array whose
                // element type is typeof(byte). The cast to byte[] depends on that element type
                // matching.
                return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getRawData), JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
            }
        }

        static IntPtr id_release_J;
        static IntPtr id_symbologyToString_I;
    }
}
