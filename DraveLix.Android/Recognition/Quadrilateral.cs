/*
 * Exposes the four corner points of a Java quadrilateral object, each held as an
 * `android.graphics.Point` field on the Java instance. Every getter and setter resolves its field
 * ID once into a static field and then reads or writes the Java field directly, so no corner is
 * stored in managed memory. Instances only come from wrapping an existing Java reference through
 * the protected constructor.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using Java.Interop;
using Java.Lang;

namespace DraveLix.Android.Recognition
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/recognition/Quadrilateral", DoNotGenerateAcw=true)]
    public class Quadrilateral : global::Java.Lang.Object {

        /// <summary>
        /// Each corner has its own cached field ID. It starts at zero and is filled by the first
        /// getter or setter call on that corner.
        /// </summary>
        static IntPtr bottom_left_jfieldId;

        [Register ("bottom_left")]
        public global::Android.Graphics.Point BottomLeft {
            get {
                if (bottom_left_jfieldId == IntPtr.Zero)
                    bottom_left_jfieldId = JNIEnv.GetFieldID (class_ref, "bottom_left", "Landroid/graphics/Point;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, bottom_left_jfieldId);
                // `TransferLocalRef` hands the local reference from `GetObjectField` over to the
                // wrapper, so it does not stay in the local reference table. The returned `Point`
                // refers to the same Java object the field holds, so changing its coordinates
                // changes the stored corner.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (bottom_left_jfieldId == IntPtr.Zero)
                    bottom_left_jfieldId = JNIEnv.GetFieldID (class_ref, "bottom_left", "Landroid/graphics/Point;");
                // `ToLocalJniHandle` makes a fresh local reference to the value's Java peer. The
                // finally block deletes it so repeated assignments do not pile up local
                // references, while the Java field itself keeps the object reachable.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, bottom_left_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr bottom_right_jfieldId;

        [Register ("bottom_right")]
        public global::Android.Graphics.Point BottomRight {
            get {
                if (bottom_right_jfieldId == IntPtr.Zero)
                    bottom_right_jfieldId = JNIEnv.GetFieldID (class_ref, "bottom_right", "Landroid/graphics/Point;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, bottom_right_jfieldId);
                // Same ownership hand-off as `BottomLeft`: the wrapper takes the local reference
                // returned by `GetObjectField`.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (bottom_right_jfieldId == IntPtr.Zero)
                    bottom_right_jfieldId = JNIEnv.GetFieldID (class_ref, "bottom_right", "Landroid/graphics/Point;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    // Storing the reference copies only the pointer to the `Point`, so later
                    // changes to the passed `Point` show up in this corner.
                    JNIEnv.SetField (Handle, bottom_right_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr top_left_jfieldId;

        [Register ("top_left")]
        public global::Android.Graphics.Point TopLeft {
            get {
                if (top_left_jfieldId == IntPtr.Zero)
                    top_left_jfieldId = JNIEnv.GetFieldID (class_ref, "top_left", "Landroid/graphics/Point;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, top_left_jfieldId);
                // Top corners follow the same pattern. Field names differ only by the
                // `top_`/`bottom_` and `left`/`right` parts, which must match the Java names
                // exactly.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (top_left_jfieldId == IntPtr.Zero)
                    top_left_jfieldId = JNIEnv.GetFieldID (class_ref, "top_left", "Landroid/graphics/Point;");
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, top_left_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static IntPtr top_right_jfieldId;

        [Register ("top_right")]
        public global::Android.Graphics.Point TopRight {
            get {
                if (top_right_jfieldId == IntPtr.Zero)
                    top_right_jfieldId = JNIEnv.GetFieldID (class_ref, "top_right", "Landroid/graphics/Point;");
                IntPtr __ret = JNIEnv.GetObjectField (Handle, top_right_jfieldId);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__ret, JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (top_right_jfieldId == IntPtr.Zero)
                    top_right_jfieldId = JNIEnv.GetFieldID (class_ref, "top_right", "Landroid/graphics/Point;");
                // This local reference is released in finally even if `SetField` throws.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    JNIEnv.SetField (Handle, top_right_jfieldId, native_value);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        /// <summary>
        /// Holds the Java class reference once `FindClass` has resolved it. `class_ref` passes it
        /// by ref, so later calls reuse it instead of searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evsanix/recognition/Quadrilateral", ref java_class_handle);
            }
        }

        /// <summary>
        /// `ThresholdClass` and `ThresholdType` tell the base `Java.Lang.Object` which Java class
        /// and managed type this wrapper binds to.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (Quadrilateral); }
        }

        /// <summary>
        /// Takes an existing Java reference. `transfer` says whether the wrapper takes over that
        /// reference or leaves it with the caller.
        /// </summary>
        protected Quadrilateral (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }
    }
}
