/*
 * Lets managed code use a Java object that implements the TorsaNexOverlay Java interface, and lets
 * Java call overlay methods on managed peers. The constructor checks the handle's Java class, then
 * keeps a global reference to the instance's own class, which the base class reads through
 * ThresholdClass and which RemoveAllListenes and ResetGUI use to look up method IDs.
 * Managed-to-Java calls resolve a method ID once per instance and then call it on Handle. For the
 * Java-to-managed direction, each Get…Handler method lazily builds one static delegate for an n_
 * callback, and that callback converts the JNI arguments into managed objects before calling the
 * matching ITorsaNexOverlay member. Dispose releases the class reference before the base class
 * releases the object handle.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Evsanix.Interfaces {

[Register ("com/bridetor/torsanex/interfaces/TorsaNexOverlay", DoNotGenerateAcw=true)]
internal partial class ITorsaNexOverlayInvoker : global::Java.Lang.Object, Evsanix.Interfaces.ITorsaNexOverlay {
	/// <summary>
	/// Resolved once, when the type is first initialised, and held for the whole process; Validate
	/// uses it only as the interface type that incoming handles are tested against.
	/// </summary>
	static IntPtr java_class_ref = JNIEnv.FindClass ("com/bridetor/torsanex/interfaces/TorsaNexOverlay");

	/// <summary>
	/// Global reference to the runtime class of this particular Java instance, not to the
	/// interface; it stays valid across JNI frames and threads until Dispose deletes it.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Validate runs as the base constructor's argument, so a handle whose object does not
	/// implement the interface throws before any wrapper state is created or any reference is
	/// taken.
	/// </summary>
	public ITorsaNexOverlayInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns the concrete class of the object, so later method-ID lookups
		// resolve against the real implementation class.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		// A local reference is only valid in the current native frame, so it is promoted to a
		// global one before being stored in a field that outlives this call.
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		// Once the global copy exists the local reference is freed right away, because the JNI
		// local reference table has a limited size.
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Gives the base class the instance's concrete class rather than java_class_ref, so its
	/// lookups use the same class as the method IDs cached here.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Paired with ThresholdClass; it tells the base class which managed type this class reference
	/// belongs to.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (ITorsaNexOverlayInvoker); }
	}

	/// <summary>
	/// Returns the managed wrapper for a Java handle; transfer says whether ownership of the
	/// caller's JNI reference passes to that wrapper or stays with the caller.
	/// </summary>
	public static Evsanix.Interfaces.ITorsaNexOverlay GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (handle, transfer);
	}

	/// <summary>
	/// Guard for the constructor: it passes the handle through unchanged when the object is an
	/// instance of the interface.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		// If the handle points to, say, a plain java.lang.String, the check fails and the message
		// names the instance's actual class together with the interface's dotted name.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.bridetor.torsanex.interfaces.TorsaNexOverlay"));
		return handle;
	}

	/// <summary>
	/// Releases this wrapper's own global class reference first and then lets the base class
	/// release the object handle.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		// The zero check together with the reset below means a second Dispose does not delete the
		// same global reference twice.
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (class_ref);
		// After this, ThresholdClass reports zero, and a disposed wrapper no longer holds a class
		// reference.
		class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Each cb_ field caches the wrapped delegate for one Java method; the name joins the Java
	/// method name with its JNI parameter signature, so overloads get separate fields.
	/// </summary>
	static Delegate cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
	IntPtr id_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;

	/// <summary>
	/// Creates the callback delegate on first request and returns the same instance later, so the
	/// delegate handed to native code stays reachable through the static field.
	/// </summary>
	static Delegate GetAddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_Handler ()
	{
		// Null means not yet created; the cast to Action<IntPtr, IntPtr, IntPtr> fixes the native
		// shape: JNI environment, receiver, and one object reference for the listener.
		if (cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ == null)
			cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_);
		return cb_addListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
	}

	/// <summary>
	/// Entry point that Java reaches through the delegate above; native__this is the receiver's JNI
	/// reference and native_p0 is the TorsaNexListener argument.
	/// </summary>
	static void n_AddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// Finds or creates the managed peer of the Java receiver; DoNotTransfer leaves the
		// reference with the JNI caller, which owns it for the duration of the call.
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The listener argument is wrapped the same way, so the managed method receives an
		// ITorsaNexListener rather than a raw handle.
		var p0 = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		// Dispatches through the interface, so the receiver's own AddListener implementation runs.
		__this.AddListener (p0);
	}

	/// <summary>
	/// Same pattern as addListener, but for the separate search-bar listener type.
	/// </summary>
	static Delegate cb_addSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_;
	IntPtr id_addSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_;

	/// <summary>
	/// Lazily builds the delegate for the single-object signature, where the object is the
	/// search-bar listener.
	/// </summary>
	static Delegate GetAddSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_Handler ()
	{
		if (cb_addSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_ == null)
			cb_addSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_);
		return cb_addSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_;
	}

	static void n_AddSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the argument as ITorsaNexSearchBarListener, so a listener object of an unrelated
		// type is not passed on as a search-bar listener.
		var p0 = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexSearchBarListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AddSearchBarListener (p0);
	}

	/// <summary>
	/// The _Z suffix is the JNI code for a single boolean parameter.
	/// </summary>
	static Delegate cb_drawViewfinder_Z;
	IntPtr id_drawViewfinder_Z;

	/// <summary>
	/// The delegate shape (IntPtr, IntPtr, bool) matches the Z signature: environment, receiver,
	/// boolean.
	/// </summary>
	static Delegate GetDrawViewfinder_ZHandler ()
	{
		if (cb_drawViewfinder_Z == null)
			cb_drawViewfinder_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DrawViewfinder_Z);
		return cb_drawViewfinder_Z;
	}

	/// <summary>
	/// A JNI boolean arrives here already as a managed bool and is passed straight through, so only
	/// the receiver needs to be resolved.
	/// </summary>
	static void n_DrawViewfinder_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.DrawViewfinder (p0);
	}

	/// <summary>
	/// Another single-boolean method, kept separate from drawViewfinder because it has a different
	/// Java name.
	/// </summary>
	static Delegate cb_drawViewfinderTextHook_Z;
	IntPtr id_drawViewfinderTextHook_Z;

	static Delegate GetDrawViewfinderTextHook_ZHandler ()
	{
		if (cb_drawViewfinderTextHook_Z == null)
			cb_drawViewfinderTextHook_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DrawViewfinderTextHook_Z);
		return cb_drawViewfinderTextHook_Z;
	}

	/// <summary>
	/// Resolves the receiver and forwards the flag unchanged to DrawViewfinderTextHook.
	/// </summary>
	static void n_DrawViewfinderTextHook_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.DrawViewfinderTextHook (p0);
	}

	/// <summary>
	/// No signature suffix because the Java method takes no arguments; the name is spelled as the
	/// Java method is spelled, and the lookup below depends on that spelling.
	/// </summary>
	static Delegate cb_removeAllListenes;
	/// <summary>
	/// Per-instance method ID; zero means it has not been looked up yet for this object's class.
	/// </summary>
	IntPtr id_removeAllListenes;

	/// <summary>
	/// Two-pointer delegate shape: only environment and receiver, since there are no parameters.
	/// </summary>
	static Delegate GetRemoveAllListenesHandler ()
	{
		if (cb_removeAllListenes == null)
			cb_removeAllListenes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllListenes);
		return cb_removeAllListenes;
	}

	/// <summary>
	/// Java-to-managed path for the no-argument listener removal.
	/// </summary>
	static void n_RemoveAllListenes (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.RemoveAllListenes ();
	}

	/// <summary>
	/// Managed-to-Java path: calls removeAllListenes on the wrapped Java object.
	/// </summary>
	public void RemoveAllListenes ()
	{
		// The lookup runs on the first call only; it uses class_ref, so it resolves against this
		// instance's concrete class, and "()V" means no parameters and a void return.
		if (id_removeAllListenes == IntPtr.Zero)
			id_removeAllListenes = JNIEnv.GetMethodID (class_ref, "removeAllListenes", "()V");
		// The call goes through Handle with the cached ID; the name string and "()V" must match
		// the Java declaration exactly or the lookup above fails.
		JNIEnv.CallVoidMethod  (Handle, id_removeAllListenes);
	}

	/// <summary>
	/// The removal counterpart of addListener, with the same single-listener signature.
	/// </summary>
	static Delegate cb_removeListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
	IntPtr id_removeListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;

	static Delegate GetRemoveListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_Handler ()
	{
		if (cb_removeListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ == null)
			cb_removeListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_);
		return cb_removeListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_;
	}

	/// <summary>
	/// Wraps the listener argument just as addListener does, so the implementation gets an
	/// ITorsaNexListener.
	/// </summary>
	static void n_RemoveListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.RemoveListener (p0);
	}

	/// <summary>
	/// No-argument Java method; like removeAllListenes, it is also callable from managed code
	/// below.
	/// </summary>
	static Delegate cb_resetGUI;
	IntPtr id_resetGUI;

	static Delegate GetResetGUIHandler ()
	{
		if (cb_resetGUI == null)
			cb_resetGUI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetGUI);
		return cb_resetGUI;
	}

	/// <summary>
	/// Callback path: Java calls resetGUI and the managed peer's ResetGUI runs.
	/// </summary>
	static void n_ResetGUI (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ResetGUI ();
	}

	/// <summary>
	/// Calls resetGUI on the Java object, with the same lazy-lookup pattern as RemoveAllListenes.
	/// </summary>
	public void ResetGUI ()
	{
		// The ID is cached in this instance's own field, so two wrappers around objects of
		// different classes each look up their own ID.
		if (id_resetGUI == IntPtr.Zero)
			id_resetGUI = JNIEnv.GetMethodID (class_ref, "resetGUI", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_resetGUI);
	}

	/// <summary>
	/// Single boolean parameter, per the Z suffix.
	/// </summary>
	static Delegate cb_setBeepEnabled_Z;
	IntPtr id_setBeepEnabled_Z;

	static Delegate GetSetBeepEnabled_ZHandler ()
	{
		if (cb_setBeepEnabled_Z == null)
			cb_setBeepEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBeepEnabled_Z);
		return cb_setBeepEnabled_Z;
	}

	/// <summary>
	/// Forwards the boolean unchanged to SetBeepEnabled on the resolved receiver.
	/// </summary>
	static void n_SetBeepEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetBeepEnabled (p0);
	}

	/// <summary>
	/// FFII means two floats followed by two ints, in that order.
	/// </summary>
	static Delegate cb_setCameraSwitchButtonPosition_FFII;
	IntPtr id_setCameraSwitchButtonPosition_FFII;

	static Delegate GetSetCameraSwitchButtonPosition_FFIIHandler ()
	{
		if (cb_setCameraSwitchButtonPosition_FFII == null)
			cb_setCameraSwitchButtonPosition_FFII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, int, int>) n_SetCameraSwitchButtonPosition_FFII);
		return cb_setCameraSwitchButtonPosition_FFII;
	}

	/// <summary>
	/// The four values keep their order from the Java call: float, float, int, int map to p0
	/// through p3.
	/// </summary>
	static void n_SetCameraSwitchButtonPosition_FFII (IntPtr jnienv, IntPtr native__this, float p0, float p1, int p2, int p3)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetCameraSwitchButtonPosition (p0, p1, p2, p3);
	}

	/// <summary>
	/// Two Bitmap object parameters; each arrives as its own JNI reference.
	/// </summary>
	static Delegate cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
	IntPtr id_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;

	static Delegate GetSetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler ()
	{
		if (cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ == null)
			cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_);
		return cb_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
	}

	/// <summary>
	/// Both image references are converted separately, and p0 and p1 keep the order of the Java
	/// call.
	/// </summary>
	static void n_SetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Each Bitmap handle is wrapped as Android.Graphics.Bitmap without taking ownership of the
		// caller's reference.
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.SetCameraSwitchImage (p0, p1);
	}

	static Delegate cb_setCameraSwitchVisibility_I;
	IntPtr id_setCameraSwitchVisibility_I;

	static Delegate GetSetCameraSwitchVisibility_IHandler ()
	{
		if (cb_setCameraSwitchVisibility_I == null)
			cb_setCameraSwitchVisibility_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCameraSwitchVisibility_I);
		return cb_setCameraSwitchVisibility_I;
	}

	/// <summary>
	/// Forwards the int unchanged; this callback does no range checking of its own.
	/// </summary>
	static void n_SetCameraSwitchVisibility_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetCameraSwitchVisibility (p0);
	}

	/// <summary>
	/// Single int parameter; its meaning is left to the implementation.
	/// </summary>
	static Delegate cb_setGuiStyle_I;
	IntPtr id_setGuiStyle_I;

	static Delegate GetSetGuiStyle_IHandler ()
	{
		if (cb_setGuiStyle_I == null)
			cb_setGuiStyle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGuiStyle_I);
		return cb_setGuiStyle_I;
	}

	/// <summary>
	/// Passes the int straight to SetGuiStyle on the resolved receiver.
	/// </summary>
	static void n_SetGuiStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetGuiStyle (p0);
	}

	/// <summary>
	/// Single float parameter, per the F suffix.
	/// </summary>
	static Delegate cb_setInfoBannerY_F;
	IntPtr id_setInfoBannerY_F;

	static Delegate GetSetInfoBannerY_FHandler ()
	{
		if (cb_setInfoBannerY_F == null)
			cb_setInfoBannerY_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInfoBannerY_F);
		return cb_setInfoBannerY_F;
	}

	/// <summary>
	/// The float is forwarded without conversion to SetInfoBannerY.
	/// </summary>
	static void n_SetInfoBannerY_F (IntPtr jnienv, IntPtr native__this, float p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetInfoBannerY (p0);
	}

	/// <summary>
	/// One java.lang.String parameter, written in JNI form as Ljava/lang/String; and flattened into
	/// the field name.
	/// </summary>
	static Delegate cb_setLeftButtonCaption_Ljava_lang_String_;
	IntPtr id_setLeftButtonCaption_Ljava_lang_String_;

	static Delegate GetSetLeftButtonCaption_Ljava_lang_String_Handler ()
	{
		if (cb_setLeftButtonCaption_Ljava_lang_String_ == null)
			cb_setLeftButtonCaption_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLeftButtonCaption_Ljava_lang_String_);
		return cb_setLeftButtonCaption_Ljava_lang_String_;
	}

	/// <summary>
	/// A Java string arrives as an object reference and has to be turned into a managed string
	/// before the call.
	/// </summary>
	static void n_SetLeftButtonCaption_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// GetString reads the Java string into a .NET string; DoNotTransfer leaves the JNI
		// reference to the caller.
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetLeftButtonCaption (p0);
	}

	/// <summary>
	/// Same string pattern as setLeftButtonCaption, for a separate Java method.
	/// </summary>
	static Delegate cb_setLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_;
	IntPtr id_setLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_;

	static Delegate GetSetLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_Handler ()
	{
		if (cb_setLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_ == null)
			cb_setLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_);
		return cb_setLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the Java string and forwards it to SetLeftButtonCaptionWhenKeypadVisible.
	/// </summary>
	static void n_SetLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetLeftButtonCaptionWhenKeypadVisible (p0);
	}

	/// <summary>
	/// IIII means four int parameters.
	/// </summary>
	static Delegate cb_setLogoOffsets_IIII;
	IntPtr id_setLogoOffsets_IIII;

	static Delegate GetSetLogoOffsets_IIIIHandler ()
	{
		if (cb_setLogoOffsets_IIII == null)
			cb_setLogoOffsets_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetLogoOffsets_IIII);
		return cb_setLogoOffsets_IIII;
	}

	/// <summary>
	/// The four ints are forwarded in the order the Java call passed them.
	/// </summary>
	static void n_SetLogoOffsets_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetLogoOffsets (p0, p1, p2, p3);
	}

	/// <summary>
	/// Takes a Java string key and an arbitrary java.lang.Object value.
	/// </summary>
	static Delegate cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
	IntPtr id_setProperty_Ljava_lang_String_Ljava_lang_Object_;

	static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler ()
	{
		if (cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ == null)
			cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProperty_Ljava_lang_String_Ljava_lang_Object_);
		return cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
	}

	/// <summary>
	/// The two arguments need different conversions: the key becomes a managed string and the value
	/// stays a Java object wrapper.
	/// </summary>
	static void n_SetProperty_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Key conversion, the same as in the caption callbacks.
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// The value is wrapped as a plain Java.Lang.Object, so any Java type can be passed and the
		// implementation has to inspect it.
		var p1 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.SetProperty (p0, p1);
	}

	/// <summary>
	/// Right-hand counterpart of setLeftButtonCaption, with the same single-string signature.
	/// </summary>
	static Delegate cb_setRightButtonCaption_Ljava_lang_String_;
	IntPtr id_setRightButtonCaption_Ljava_lang_String_;

	static Delegate GetSetRightButtonCaption_Ljava_lang_String_Handler ()
	{
		if (cb_setRightButtonCaption_Ljava_lang_String_ == null)
			cb_setRightButtonCaption_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRightButtonCaption_Ljava_lang_String_);
		return cb_setRightButtonCaption_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the string argument and calls SetRightButtonCaption.
	/// </summary>
	static void n_SetRightButtonCaption_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetRightButtonCaption (p0);
	}

	/// <summary>
	/// Right-hand counterpart of the keypad-visible caption setter.
	/// </summary>
	static Delegate cb_setRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_;
	IntPtr id_setRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_;

	static Delegate GetSetRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_Handler ()
	{
		if (cb_setRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_ == null)
			cb_setRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_);
		return cb_setRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the string and forwards it to SetRightButtonCaptionWhenKeypadVisible.
	/// </summary>
	static void n_SetRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetRightButtonCaptionWhenKeypadVisible (p0);
	}

	/// <summary>
	/// Single int parameter.
	/// </summary>
	static Delegate cb_setSearchBarKeyboardType_I;
	IntPtr id_setSearchBarKeyboardType_I;

	static Delegate GetSetSearchBarKeyboardType_IHandler ()
	{
		if (cb_setSearchBarKeyboardType_I == null)
			cb_setSearchBarKeyboardType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSearchBarKeyboardType_I);
		return cb_setSearchBarKeyboardType_I;
	}

	/// <summary>
	/// Forwards the int unchanged to SetSearchBarKeyboardType.
	/// </summary>
	static void n_SetSearchBarKeyboardType_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetSearchBarKeyboardType (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setSearchBarPlaceholderText_Ljava_lang_String_;
	IntPtr id_setSearchBarPlaceholderText_Ljava_lang_String_;

	static Delegate GetSetSearchBarPlaceholderText_Ljava_lang_String_Handler ()
	{
		if (cb_setSearchBarPlaceholderText_Ljava_lang_String_ == null)
			cb_setSearchBarPlaceholderText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchBarPlaceholderText_Ljava_lang_String_);
		return cb_setSearchBarPlaceholderText_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the Java string and calls SetSearchBarPlaceholderText.
	/// </summary>
	static void n_SetSearchBarPlaceholderText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetSearchBarPlaceholderText (p0);
	}

	/// <summary>
	/// Single string parameter, handled the same way as the other text setters.
	/// </summary>
	static Delegate cb_setTextForBarcodeDecodingInProgress_Ljava_lang_String_;
	IntPtr id_setTextForBarcodeDecodingInProgress_Ljava_lang_String_;

	static Delegate GetSetTextForBarcodeDecodingInProgress_Ljava_lang_String_Handler ()
	{
		if (cb_setTextForBarcodeDecodingInProgress_Ljava_lang_String_ == null)
			cb_setTextForBarcodeDecodingInProgress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextForBarcodeDecodingInProgress_Ljava_lang_String_);
		return cb_setTextForBarcodeDecodingInProgress_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTextForBarcodeDecodingInProgress.
	/// </summary>
	static void n_SetTextForBarcodeDecodingInProgress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTextForBarcodeDecodingInProgress (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setTextForBarcodePresenceDetected_Ljava_lang_String_;
	IntPtr id_setTextForBarcodePresenceDetected_Ljava_lang_String_;

	static Delegate GetSetTextForBarcodePresenceDetected_Ljava_lang_String_Handler ()
	{
		if (cb_setTextForBarcodePresenceDetected_Ljava_lang_String_ == null)
			cb_setTextForBarcodePresenceDetected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextForBarcodePresenceDetected_Ljava_lang_String_);
		return cb_setTextForBarcodePresenceDetected_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTextForBarcodePresenceDetected.
	/// </summary>
	static void n_SetTextForBarcodePresenceDetected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTextForBarcodePresenceDetected (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setTextForInitialScanScreenState_Ljava_lang_String_;
	IntPtr id_setTextForInitialScanScreenState_Ljava_lang_String_;

	static Delegate GetSetTextForInitialScanScreenState_Ljava_lang_String_Handler ()
	{
		if (cb_setTextForInitialScanScreenState_Ljava_lang_String_ == null)
			cb_setTextForInitialScanScreenState_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextForInitialScanScreenState_Ljava_lang_String_);
		return cb_setTextForInitialScanScreenState_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTextForInitialScanScreenState.
	/// </summary>
	static void n_SetTextForInitialScanScreenState_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTextForInitialScanScreenState (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setTextForMostLikelyBarcodeUIElement_Ljava_lang_String_;
	IntPtr id_setTextForMostLikelyBarcodeUIElement_Ljava_lang_String_;

	static Delegate GetSetTextForMostLikelyBarcodeUIElement_Ljava_lang_String_Handler ()
	{
		if (cb_setTextForMostLikelyBarcodeUIElement_Ljava_lang_String_ == null)
			cb_setTextForMostLikelyBarcodeUIElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextForMostLikelyBarcodeUIElement_Ljava_lang_String_);
		return cb_setTextForMostLikelyBarcodeUIElement_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTextForMostLikelyBarcodeUIElement.
	/// </summary>
	static void n_SetTextForMostLikelyBarcodeUIElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTextForMostLikelyBarcodeUIElement (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setTextIfNoBarcodeWasRecognized_Ljava_lang_String_;
	IntPtr id_setTextIfNoBarcodeWasRecognized_Ljava_lang_String_;

	static Delegate GetSetTextIfNoBarcodeWasRecognized_Ljava_lang_String_Handler ()
	{
		if (cb_setTextIfNoBarcodeWasRecognized_Ljava_lang_String_ == null)
			cb_setTextIfNoBarcodeWasRecognized_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextIfNoBarcodeWasRecognized_Ljava_lang_String_);
		return cb_setTextIfNoBarcodeWasRecognized_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTextIfNoBarcodeWasRecognized.
	/// </summary>
	static void n_SetTextIfNoBarcodeWasRecognized_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTextIfNoBarcodeWasRecognized (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setTextToSuggestManualEntry_Ljava_lang_String_;
	IntPtr id_setTextToSuggestManualEntry_Ljava_lang_String_;

	static Delegate GetSetTextToSuggestManualEntry_Ljava_lang_String_Handler ()
	{
		if (cb_setTextToSuggestManualEntry_Ljava_lang_String_ == null)
			cb_setTextToSuggestManualEntry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextToSuggestManualEntry_Ljava_lang_String_);
		return cb_setTextToSuggestManualEntry_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTextToSuggestManualEntry.
	/// </summary>
	static void n_SetTextToSuggestManualEntry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTextToSuggestManualEntry (p0);
	}

	/// <summary>
	/// Single string parameter.
	/// </summary>
	static Delegate cb_setTitleMessage_Ljava_lang_String_;
	IntPtr id_setTitleMessage_Ljava_lang_String_;

	static Delegate GetSetTitleMessage_Ljava_lang_String_Handler ()
	{
		if (cb_setTitleMessage_Ljava_lang_String_ == null)
			cb_setTitleMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitleMessage_Ljava_lang_String_);
		return cb_setTitleMessage_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts and forwards the string to SetTitleMessage.
	/// </summary>
	static void n_SetTitleMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTitleMessage (p0);
	}

	/// <summary>
	/// Same FFII shape as setCameraSwitchButtonPosition: two floats, then two ints.
	/// </summary>
	static Delegate cb_setTorchButtonPosition_FFII;
	IntPtr id_setTorchButtonPosition_FFII;

	static Delegate GetSetTorchButtonPosition_FFIIHandler ()
	{
		if (cb_setTorchButtonPosition_FFII == null)
			cb_setTorchButtonPosition_FFII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, int, int>) n_SetTorchButtonPosition_FFII);
		return cb_setTorchButtonPosition_FFII;
	}

	/// <summary>
	/// Forwards the four values in call order to SetTorchButtonPosition.
	/// </summary>
	static void n_SetTorchButtonPosition_FFII (IntPtr jnienv, IntPtr native__this, float p0, float p1, int p2, int p3)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetTorchButtonPosition (p0, p1, p2, p3);
	}

	/// <summary>
	/// Single boolean parameter.
	/// </summary>
	static Delegate cb_setTorchEnabled_Z;
	IntPtr id_setTorchEnabled_Z;

	static Delegate GetSetTorchEnabled_ZHandler ()
	{
		if (cb_setTorchEnabled_Z == null)
			cb_setTorchEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTorchEnabled_Z);
		return cb_setTorchEnabled_Z;
	}

	/// <summary>
	/// Forwards the flag unchanged to SetTorchEnabled.
	/// </summary>
	static void n_SetTorchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetTorchEnabled (p0);
	}

	/// <summary>
	/// One-Bitmap overload of setTorchOffImage; the signature suffix keeps its cache field apart
	/// from the two-Bitmap overload below.
	/// </summary>
	static Delegate cb_setTorchOffImage_Landroid_graphics_Bitmap_;
	IntPtr id_setTorchOffImage_Landroid_graphics_Bitmap_;

	static Delegate GetSetTorchOffImage_Landroid_graphics_Bitmap_Handler ()
	{
		if (cb_setTorchOffImage_Landroid_graphics_Bitmap_ == null)
			cb_setTorchOffImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTorchOffImage_Landroid_graphics_Bitmap_);
		return cb_setTorchOffImage_Landroid_graphics_Bitmap_;
	}

	/// <summary>
	/// Wraps the single Bitmap and calls the one-argument SetTorchOffImage.
	/// </summary>
	static void n_SetTorchOffImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTorchOffImage (p0);
	}

	/// <summary>
	/// Two-Bitmap overload; it needs its own delegate because its native shape has one more pointer
	/// argument.
	/// </summary>
	static Delegate cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
	IntPtr id_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;

	static Delegate GetSetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler ()
	{
		if (cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ == null)
			cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_);
		return cb_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
	}

	/// <summary>
	/// C# overload resolution on two Bitmap arguments picks the two-parameter SetTorchOffImage.
	/// </summary>
	static void n_SetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.SetTorchOffImage (p0, p1);
	}

	/// <summary>
	/// One-Bitmap overload of setTorchOnImage, parallel to setTorchOffImage.
	/// </summary>
	static Delegate cb_setTorchOnImage_Landroid_graphics_Bitmap_;
	IntPtr id_setTorchOnImage_Landroid_graphics_Bitmap_;

	static Delegate GetSetTorchOnImage_Landroid_graphics_Bitmap_Handler ()
	{
		if (cb_setTorchOnImage_Landroid_graphics_Bitmap_ == null)
			cb_setTorchOnImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTorchOnImage_Landroid_graphics_Bitmap_);
		return cb_setTorchOnImage_Landroid_graphics_Bitmap_;
	}

	/// <summary>
	/// Wraps the Bitmap and calls the one-argument SetTorchOnImage.
	/// </summary>
	static void n_SetTorchOnImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetTorchOnImage (p0);
	}

	/// <summary>
	/// Two-Bitmap overload of setTorchOnImage.
	/// </summary>
	static Delegate cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
	IntPtr id_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;

	static Delegate GetSetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler ()
	{
		if (cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ == null)
			cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_);
		return cb_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
	}

	/// <summary>
	/// Both Bitmaps are wrapped in order and passed to the two-parameter SetTorchOnImage.
	/// </summary>
	static void n_SetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
		var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.SetTorchOnImage (p0, p1);
	}

	/// <summary>
	/// Single boolean parameter.
	/// </summary>
	static Delegate cb_setVibrateEnabled_Z;
	IntPtr id_setVibrateEnabled_Z;

	static Delegate GetSetVibrateEnabled_ZHandler ()
	{
		if (cb_setVibrateEnabled_Z == null)
			cb_setVibrateEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVibrateEnabled_Z);
		return cb_setVibrateEnabled_Z;
	}

	/// <summary>
	/// Forwards the flag unchanged to SetVibrateEnabled.
	/// </summary>
	static void n_SetVibrateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetVibrateEnabled (p0);
	}

	/// <summary>
	/// FFF means three float parameters.
	/// </summary>
	static Delegate cb_setViewfinderColor_FFF;
	IntPtr id_setViewfinderColor_FFF;

	static Delegate GetSetViewfinderColor_FFFHandler ()
	{
		if (cb_setViewfinderColor_FFF == null)
			cb_setViewfinderColor_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_SetViewfinderColor_FFF);
		return cb_setViewfinderColor_FFF;
	}

	/// <summary>
	/// The three floats are passed in their received order; this callback does not validate or
	/// normalise their range.
	/// </summary>
	static void n_SetViewfinderColor_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetViewfinderColor (p0, p1, p2);
	}

	/// <summary>
	/// Same three-float shape as setViewfinderColor, for a separate Java method.
	/// </summary>
	static Delegate cb_setViewfinderDecodedColor_FFF;
	IntPtr id_setViewfinderDecodedColor_FFF;

	static Delegate GetSetViewfinderDecodedColor_FFFHandler ()
	{
		if (cb_setViewfinderDecodedColor_FFF == null)
			cb_setViewfinderDecodedColor_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_SetViewfinderDecodedColor_FFF);
		return cb_setViewfinderDecodedColor_FFF;
	}

	/// <summary>
	/// Forwards the three floats in order to SetViewfinderDecodedColor.
	/// </summary>
	static void n_SetViewfinderDecodedColor_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetViewfinderDecodedColor (p0, p1, p2);
	}

	/// <summary>
	/// Two-float overload of setViewfinderDimension; FF versus FFFF in the names keeps the two
	/// overloads' fields apart.
	/// </summary>
	static Delegate cb_setViewfinderDimension_FF;
	IntPtr id_setViewfinderDimension_FF;

	static Delegate GetSetViewfinderDimension_FFHandler ()
	{
		if (cb_setViewfinderDimension_FF == null)
			cb_setViewfinderDimension_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetViewfinderDimension_FF);
		return cb_setViewfinderDimension_FF;
	}

	/// <summary>
	/// Passes two floats, so it binds to the two-parameter SetViewfinderDimension.
	/// </summary>
	static void n_SetViewfinderDimension_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetViewfinderDimension (p0, p1);
	}

	/// <summary>
	/// Four-float overload of setViewfinderDimension.
	/// </summary>
	static Delegate cb_setViewfinderDimension_FFFF;
	IntPtr id_setViewfinderDimension_FFFF;

	static Delegate GetSetViewfinderDimension_FFFFHandler ()
	{
		if (cb_setViewfinderDimension_FFFF == null)
			cb_setViewfinderDimension_FFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float>) n_SetViewfinderDimension_FFFF);
		return cb_setViewfinderDimension_FFFF;
	}

	/// <summary>
	/// Passes four floats, so it binds to the four-parameter SetViewfinderDimension.
	/// </summary>
	static void n_SetViewfinderDimension_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetViewfinderDimension (p0, p1, p2, p3);
	}

	/// <summary>
	/// Single boolean parameter.
	/// </summary>
	static Delegate cb_showMostLikelyBarcodeUIElement_Z;
	IntPtr id_showMostLikelyBarcodeUIElement_Z;

	static Delegate GetShowMostLikelyBarcodeUIElement_ZHandler ()
	{
		if (cb_showMostLikelyBarcodeUIElement_Z == null)
			cb_showMostLikelyBarcodeUIElement_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowMostLikelyBarcodeUIElement_Z);
		return cb_showMostLikelyBarcodeUIElement_Z;
	}

	/// <summary>
	/// Forwards the flag to ShowMostLikelyBarcodeUIElement.
	/// </summary>
	static void n_ShowMostLikelyBarcodeUIElement_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowMostLikelyBarcodeUIElement (p0);
	}

	/// <summary>
	/// Single boolean parameter.
	/// </summary>
	static Delegate cb_showSearchBar_Z;
	IntPtr id_showSearchBar_Z;

	static Delegate GetShowSearchBar_ZHandler ()
	{
		if (cb_showSearchBar_Z == null)
			cb_showSearchBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowSearchBar_Z);
		return cb_showSearchBar_Z;
	}

	/// <summary>
	/// Forwards the flag to ShowSearchBar.
	/// </summary>
	static void n_ShowSearchBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowSearchBar (p0);
	}

	/// <summary>
	/// Single boolean parameter.
	/// </summary>
	static Delegate cb_showTitleBar_Z;
	IntPtr id_showTitleBar_Z;

	static Delegate GetShowTitleBar_ZHandler ()
	{
		if (cb_showTitleBar_Z == null)
			cb_showTitleBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowTitleBar_Z);
		return cb_showTitleBar_Z;
	}

	/// <summary>
	/// Forwards the flag to ShowTitleBar.
	/// </summary>
	static void n_ShowTitleBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowTitleBar (p0);
	}

	/// <summary>
	/// Single boolean parameter.
	/// </summary>
	static Delegate cb_showToolBar_Z;
	IntPtr id_showToolBar_Z;

	static Delegate GetShowToolBar_ZHandler ()
	{
		if (cb_showToolBar_Z == null)
			cb_showToolBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowToolBar_Z);
		return cb_showToolBar_Z;
	}

	/// <summary>
	/// Forwards the flag to ShowToolBar on the resolved receiver.
	/// </summary>
	static void n_ShowToolBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.Interfaces.ITorsaNexOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowToolBar (p0);
	}

}

}

#pragma warning restore 1591
