/*
 * Gives managed code a concrete type for Java objects of the abstract ScanOverlay class, so the
 * Android binding layer can wrap a raw JNI reference when no more specific managed subclass
 * applies.
 */
using System;

using Android.Runtime;

namespace DraveLix.Android {

	/// <summary>
	/// DoNotGenerateAcw stops the build from generating a Java callable wrapper, so this type maps
	/// onto the existing Java class named here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/evsanix/barcodepicker/ScanOverlay", DoNotGenerateAcw=true)]
	internal class ScanOverlayInvoker : ScanOverlay {

		/// <summary>
		/// The base constructor takes over the JNI reference in the way the transfer value directs.
		/// </summary>
		public ScanOverlayInvoker (IntPtr handle, JniHandleOwnership transfer) : 
				base (handle, transfer)
		{
		}

		/// <summary>
		/// Reports this invoker's own type to the binding base class, not the abstract ScanOverlay.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return typeof (ScanOverlayInvoker);
			}
		}

		static IntPtr id_setBeepEnabled_Z;
		static IntPtr id_setCameraSwitchBackContentDescription_Ljava_lang_String_;
		static IntPtr id_setCameraSwitchButtonMarginsAndSize_IIII;
		static IntPtr id_setCameraSwitchFrontContentDescription_Ljava_lang_String_;
		static IntPtr id_setCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
		static IntPtr id_setCameraSwitchVisibility_I;
		static IntPtr id_setGuiStyle_I;
		static IntPtr id_setProperty_Ljava_lang_String_Ljava_lang_Object_;
		static IntPtr id_setTorchButtonMarginsAndSize_IIII;
		static IntPtr id_setTorchEnabled_Z;
		static IntPtr id_setTorchOffContentDescription_Ljava_lang_String_;
		static IntPtr id_setTorchOffImage_Landroid_graphics_Bitmap_;
		static IntPtr id_setTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
		static IntPtr id_setTorchOnContentDescription_Ljava_lang_String_;
		static IntPtr id_setTorchOnImage_Landroid_graphics_Bitmap_;
		static IntPtr id_setTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_;
		static IntPtr id_setVibrateEnabled_Z;
		static IntPtr id_setViewfinderColor_FFF;
		static IntPtr id_setViewfinderDecodedColor_FFF;
		static IntPtr id_setViewfinderDimension_FFFF;
		static IntPtr id_setViewfinderLandscapeDimension_FF;
		static IntPtr id_setViewfinderPortraitDimension_FF;
	}
}
