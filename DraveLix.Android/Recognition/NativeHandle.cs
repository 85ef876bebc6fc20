/*
 * Wraps a Java object that carries a native value in a long field `mNative` and an ownership flag
 * in `mOwnsHandle`, and exposes both as properties that read and write the Java fields directly
 * through JNI. Field and method IDs are looked up on first use and kept in static fields, and
 * `class_ref` resolves the Java class once through `java_class_handle`. `GetHandle` calls Java's
 * `getHandle`, while `n_GetHandle` and `n_Release_J` are the entry points Java uses to reach
 * managed overrides of `GetHandle` and `Release`. `NativeHandleInvoker` is a concrete subclass
 * whose constructor wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Lang;
using IDisposable = System.IDisposable;

namespace DraveLix.Android.Recognition
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/recognition/NativeHandle", DoNotGenerateAcw=true)]
    public abstract partial class NativeHandle : global::Java.Lang.Object {
        /// <summary>
        /// Cached JNI field IDs, one per Java field. Zero means not yet looked up, and the first
        /// get or set of the matching property fills it in.
        /// </summary>
        static IntPtr mNative_jfieldId;
        static IntPtr mOwnsHandle_jfieldId;

        internal static IntPtr java_class_handle;

        static IntPtr id_ctor_JZ;
        static IntPtr id_ctor_J;

        protected NativeHandle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// The value lives only in the Java object, so each get or set crosses JNI and nothing is
        /// held in managed memory.
        /// </summary>
        [Register ("mNative")]
        protected long MNative {
            get {
                if (mNative_jfieldId == IntPtr.Zero)
                    mNative_jfieldId = JNIEnv.GetFieldID (class_ref, "mNative", "J");
                return JNIEnv.GetLongField (Handle, mNative_jfieldId);
            }
            set {
                if (mNative_jfieldId == IntPtr.Zero)
                    mNative_jfieldId = JNIEnv.GetFieldID (class_ref, "mNative", "J");

                try {
                    JNIEnv.SetField (Handle, mNative_jfieldId, value);
                } finally {
                }
            }
        }

        [Register ("mOwnsHandle")]
        protected bool MOwnsHandle {
            get {
                if (mOwnsHandle_jfieldId == IntPtr.Zero)
                    mOwnsHandle_jfieldId = JNIEnv.GetFieldID (class_ref, "mOwnsHandle", "Z");
                return JNIEnv.GetBooleanField (Handle, mOwnsHandle_jfieldId);
            }
            set {
                if (mOwnsHandle_jfieldId == IntPtr.Zero)
                    mOwnsHandle_jfieldId = JNIEnv.GetFieldID (class_ref, "mOwnsHandle", "Z");

                try {
                    JNIEnv.SetField (Handle, mOwnsHandle_jfieldId, value);
                } finally {
                }
            }
        }

        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/evsanix/recognition/NativeHandle", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (NativeHandle); }
        }

        static Delegate cb_getHandle;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate Java binds to `getHandle` only once. Keeping it in a static field
        /// holds a reference to it, so it stays alive for as long as Java may still call it.
        /// </summary>
        static Delegate GetGetHandleHandler ()
        {
            if (cb_getHandle == null)
                cb_getHandle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetHandle);
            return cb_getHandle;
        }

        static long n_GetHandle (IntPtr jnienv, IntPtr native__this)
        {
            // `DoNotTransfer` is used because the reference belongs to the calling JNI frame, so
            // the wrapper must not take it over or delete it.
            global::DraveLix.Android.Recognition.NativeHandle __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetHandle ();
        }
#pragma warning restore 0169

        static IntPtr id_getHandle;
        [Register ("getHandle", "()J", "GetGetHandleHandler")]
        public virtual unsafe long GetHandle ()
        {
            if (id_getHandle == IntPtr.Zero)
                id_getHandle = JNIEnv.GetMethodID (class_ref, "getHandle", "()J");
            try {

                // Only a managed subclass makes `GetType()` differ from `ThresholdType`. Take a
                // type `Foo : NativeHandle`. `Foo` is not `NativeHandle`, so the code calls Java's
                // own `getHandle` nonvirtually instead of dispatching back into Foo's managed
                // override. For `NativeHandleInvoker` or `RecognitionContext` the two types match,
                // so the call is virtual.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod (Handle, id_getHandle);
                else
                    return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandle", "()J"));
            } finally {
            }
        }

        static Delegate cb_release_J;
#pragma warning disable 0169
        static Delegate GetRelease_JHandler ()
        {
            if (cb_release_J == null)
                cb_release_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Release_J);
            return cb_release_J;
        }

        static void n_Release_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            // As in `n_GetHandle`, the `this` reference stays owned by Java. `p0` passes the Java
            // long argument through unchanged.
            global::DraveLix.Android.Recognition.NativeHandle __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Release (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Java's `release(long)` lands here through `n_Release_J`. Each concrete subclass decides
        /// what releasing the given value means.
        /// </summary>
        [Register ("release", "(J)V", "GetRelease_JHandler")]
        protected abstract void Release (long p0);
    }

    [global::Android.Runtime.RegisterAttribute ("com/evsanix/recognition/NativeHandle", DoNotGenerateAcw=true)]
    internal partial class NativeHandleInvoker : NativeHandle {

        static IntPtr id_release_J;

        public NativeHandleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
        }

        /// <summary>
        /// Returning the invoker's own type keeps `GetType()` equal to `ThresholdType` for invoker
        /// instances, so `GetHandle` dispatches virtually to whatever Java class the object really
        /// is.
        /// </summary>
        protected override System.Type ThresholdType {
            get { return typeof (NativeHandleInvoker); }
        }
    }
}
