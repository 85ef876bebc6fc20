using Android.Runtime;
using Android.Views;
using Android.Graphics;

using System;
using System.Runtime.CompilerServices;
using Java.Interop;

using IJavaObject = Android.Runtime.IJavaObject;

namespace Evsanix.Interfaces
{
    /**
     * This interface contains all the methods that are available on the GUI overlay
     * that is shown on revertBotton of the live preview, e.g., the different buttons.
     * Furthermore is contains all methods for changing the look and feel of buttons,
     * setting the data captions, and the colors.
     */
    [Android.Runtime.Register("com/bridetor/torsanex/interfaces/TorsaNexOverlay", "", "Evsanix.Interfaces.ITorsaNexOverlayInvoker")]
	[Obsolete("This class is obsoleted in this android platform")]
    public interface ITorsaNexOverlay : IJavaObject, IDisposable
    {

        /// <summary>All java callable  methods
        /// @name Listeners
        ///
        /// A listener is an object that can listen to certain events.
        /// It needs to implement the corresponding methods in order to get
        /// notified if an event happens. The following section adds and removes listeners
        /// for different events.</summary>
        [Register("addListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexListener;)V", "GetAddListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void AddListener(ITorsaNexListener p0);


        /// <summary>Add a listener of TorsaNexSearchBarListener type to the barcode picker
        ///
        /// @param searchBarListener a listener of TorsaNexSearchBarListener type</summary>
        [Register("addSearchBarListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexSearchBarListener;)V", "GetAddSearchBarListener_Lcom_bridetor_torsanex_interfaces_TorsaNexSearchBarListener_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void AddSearchBarListener(ITorsaNexSearchBarListener p0);


        /// <summary>Toggles whether the viewfinder should be visible or not.
        ///
        /// @param doDraw boolean that specifies whether the viewfinder should be drawn.</summary>
        [Register("drawViewfinder", "(Z)V", "GetDrawViewfinder_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void DrawViewfinder(bool p0);


        /// <summary>Toggles whether the viewfinder text, barcode detected and
        /// barcode decoding in progress, should be visible or not.
        /// true if the text has to be drawn or false if the text should not be drawn.</summary>
        [Register("drawViewfinderTextHook", "(Z)V", "GetDrawViewfinderTextHook_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void DrawViewfinderTextHook(bool p0);


        /// <summary>Removes all TorsaNex event listeners from the overlay object.</summary>
        [Register("removeAllListenes", "()V", "GetRemoveAllListenesHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void RemoveAllListenes();


        /// <summary>Removes a TorsaNexListener.
        ///
        /// @param listener the listener that should be removed.</summary>
        [Register("removeListener", "(Lcom/bridetor/torsanex/interfaces/TorsaNexListener;)V", "GetRemoveListener_Lcom_bridetor_torsanex_interfaces_TorsaNexListener_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void RemoveListener(ITorsaNexListener p0);


        /// <summary>Resets the standard gui</summary>
        [Register("resetGUI", "()V", "GetResetGUIHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void ResetGUI();


        /// <summary>Sets whether a beep signal should be issued with a barcode was found or not.
        ///
        /// @param beep if false, no sound will be played; otherwise (true), the sound is played.</summary>
        [Register("setBeepEnabled", "(Z)V", "GetSetBeepEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetBeepEnabled(bool p0);


        /// <summary>Sets the camera switch button position.
        ///
        /// Depending upon the alignment, the x and y-offset mean the following:
        /// For ALIGN_TOP_LEFT, the button is placed from the top left going towards
        /// the top right and bottom left - offset_x is the distance to the top,
        /// offset_y is the distance to the left WITHOUT the title bar/status bar.
        /// For ALIGN_TOP_RIGHT, the button is placed from the top right going towards
        /// the top left and bottom right - offset_x is the distance to the top,
        /// offset_y is the distance to the right WITHOUT the title bar/status bar.
        /// For ALIGN_BOTTOM_LEFT, the button is placed from the bottom left going towards
        /// the bottom right and top left - offset_x is the distance to the bottom,
        /// offset_y is the distance to the left WITHOUT the tool bar.
        /// For ALIGN_BOTTOM_RIGHT, the button is placed from the bottom right going towards
        /// the bottom left and top right - offset_x is the distance to the bottom,
        /// offset_y is the distance to the right WITHOUT the tool bar.
        ///
        /// @param offset_x   the horizontal part of the offset according the align value
        /// @param offset_y   the vertical part of the offset according the align value
        /// @param align      the aligning setting. One of
        /// {@link TorsaNexOverlayController#ALIGN_TOP_LEFT},
        /// {@link TorsaNexOverlayController#ALIGN_TOP_RIGHT},
        /// {@link TorsaNexOverlayController#ALIGN_BOTTOM_LEFT},
        /// {@link TorsaNexOverlayController#ALIGN_BOTTOM_RIGHT},
        /// @param orientation the orientation sensitivity setting, if landscape is checked,
        /// the button position is changed by 90 degrees if the phone is in
        /// landscape mode. One of
        /// {@link TorsaNexOverlayController#NO_ORIENTATION_SENSITIVITY},
        /// {@link TorsaNexOverlayController#LANDSCAPE_ORIENTATION_SENSITIVITY}.</summary>
        [Register("setCameraSwitchButtonPosition", "(FFII)V", "GetSetCameraSwitchButtonPosition_FFIIHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetCameraSwitchButtonPosition(float p0, float p1, int p2, int p3);


        /// <summary>Sets the camera switch button images.
        ///
        /// @param switchOff the bitmap to show when the camera switch button is disabled
        /// @param switchOn  the bitmap to show when the camera switch button is enabled</summary>
        [Register("setCameraSwitchImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "GetSetCameraSwitchImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetCameraSwitchImage(Bitmap p0, Bitmap p1);


        /// <summary>Sets the camera switch visibility.
        ///
        /// @param visibility the visibility that should be set, and must be one of
        /// {@link android.view.View#GONE}, {@link android.view.View#INVISIBLE},
        /// {@link android.view.View#VISIBLE}.</summary>
        [Register("setCameraSwitchVisibility", "(I)V", "GetSetCameraSwitchVisibility_IHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetCameraSwitchVisibility(int p0);


        /// <summary>Sets the GUI style to set the GUI to one of the predefined styles.
        /// Additional colors and other customizations can be applied afterwards.
        ///
        /// @param guiStyle the style that should be set, one of {@link TorsaNex#GUI_STYLE_DEFAULT},
        /// {@link TorsaNex#GUI_STYLE_LOGO}.</summary>
        [Register("setGuiStyle", "(I)V", "GetSetGuiStyle_IHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetGuiStyle(int p0);


        /// <summary>Sets the distance of the info banner (used for manual barcode input) from top.
        ///
        /// @param percentageFromTop a value between 0 and 100 (clamped).</summary>
        [Register("setInfoBannerY", "(F)V", "GetSetInfoBannerY_FHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetInfoBannerY(float p0);


        /// <summary>Sets the caption of the left button.
        ///
        /// @param str String with the caption</summary>
        [Register("setLeftButtonCaption", "(Ljava/lang/String;)V", "GetSetLeftButtonCaption_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetLeftButtonCaption(string p0);


        /// <summary>Sets the caption of the left button when the keypad is visible.
        ///
        /// @param str String with the caption</summary>
        [Register("setLeftButtonCaptionWhenKeypadVisible", "(Ljava/lang/String;)V", "GetSetLeftButtonCaptionWhenKeypadVisible_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetLeftButtonCaptionWhenKeypadVisible(string p0);


        /// <summary>Sets the margin offsets of the company logo.
        ///
        /// @param left    offset from the left
        /// @param right   offset from the right
        /// @param bottom  offset from the bottom</summary>
        [Register("setLogoOffsets", "(IIII)V", "GetSetLogoOffsets_IIIIHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetLogoOffsets(int p0, int p1, int p2, int p3);


        /// <summary>Sets a custom property by providing a key and its value.
        ///
        /// @param property the property that should be changed
        /// @param value    an object with the new value of the property</summary>
        [Register("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetProperty(string p0, global::Java.Lang.Object p1);


        /// <summary>Sets the caption of the right button.
        ///
        /// @param str String with the caption</summary>
        [Register("setRightButtonCaption", "(Ljava/lang/String;)V", "GetSetRightButtonCaption_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetRightButtonCaption(string p0);


        /// <summary>Sets the caption of the right button when the keypad is visible.
        ///
        /// @param str String with the caption</summary>
        [Register("setRightButtonCaptionWhenKeypadVisible", "(Ljava/lang/String;)V", "GetSetRightButtonCaptionWhenKeypadVisible_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetRightButtonCaptionWhenKeypadVisible(string p0);


        /// <summary>Sets the keyboad type of the search bar.
        ///
        /// @param code a code for robovm compatiblity. This is an index into an array
        /// of {@link android.text.InputType} values:
        ///
        /// <ul>
        /// <li>0: TYPE_CLASS_TEXT | TYPE_TEXT_FLAG_NO_SUGGESTIONS,</li>
        /// <li>1: TYPE_CLASS_NUMBER,</li>
        /// <li>2: TYPE_CLASS_DATETIME | TYPE_DATETIME_VARIATION_NORMAL,</li>
        /// <li>3: TYPE_CLASS_DATETIME | TYPE_DATETIME_VARIATION_DATE,</li>
        /// <li>4: TYPE_CLASS_DATETIME | TYPE_DATETIME_VARIATION_TIME,</li>
        /// <li>5: TYPE_CLASS_PHONE.</li>
        /// </ul></summary>
        [Register("setSearchBarKeyboardType", "(I)V", "GetSetSearchBarKeyboardType_IHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetSearchBarKeyboardType(int p0);


        /// <summary>Sets the placeholder text of the search bar.
        ///
        /// @param text the string that is set in the placeholder</summary>
        [Register("setSearchBarPlaceholderText", "(Ljava/lang/String;)V", "GetSetSearchBarPlaceholderText_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetSearchBarPlaceholderText(string p0);


        /// <summary>Sets the text that is displayed if the barcode decoding is in progress.
        ///
        /// @param st the barcode decoding in progress label text</summary>
        [Register("setTextForBarcodeDecodingInProgress", "(Ljava/lang/String;)V", "GetSetTextForBarcodeDecodingInProgress_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTextForBarcodeDecodingInProgress(string p0);


        /// <summary>Sets the text that is displayed if a barcode has been found, but hasn't been
        /// read yet.
        ///
        /// @param st the barcode found, but not read label text</summary>
        [Register("setTextForBarcodePresenceDetected", "(Ljava/lang/String;)V", "GetSetTextForBarcodePresenceDetected_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTextForBarcodePresenceDetected(string p0);


        /// <summary>Sets the text that is displayed if no barcode could be found.
        ///
        /// @param st the find barcode label text</summary>
        [Register("setTextForInitialScanScreenState", "(Ljava/lang/String;)V", "GetSetTextForInitialScanScreenState_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTextForInitialScanScreenState(string p0);


        /// <summary>Sets the text that is displayed for the barcode that is most likely.
        ///
        /// @param st the most likely barcode label text</summary>
        [Register("setTextForMostLikelyBarcodeUIElement", "(Ljava/lang/String;)V", "GetSetTextForMostLikelyBarcodeUIElement_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTextForMostLikelyBarcodeUIElement(string p0);


        /// <summary>Sets the text that is displayed if no barcode could be recognized.
        ///
        /// @param st the unrecognized label text</summary>
        [Register("setTextIfNoBarcodeWasRecognized", "(Ljava/lang/String;)V", "GetSetTextIfNoBarcodeWasRecognized_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTextIfNoBarcodeWasRecognized(string p0);


        /// <summary>Sets the text that is displayed underneath the viewfinder, suggesting
        /// the user to enter the barcode manually.
        ///
        /// @param text text to be displayed.</summary>
        [Register("setTextToSuggestManualEntry", "(Ljava/lang/String;)V", "GetSetTextToSuggestManualEntry_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTextToSuggestManualEntry(string p0);


        /// <summary>Sets the title message of the picker.
        ///
        /// @param st the title message</summary>
        [Register("setTitleMessage", "(Ljava/lang/String;)V", "GetSetTitleMessage_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTitleMessage(string p0);


        /// <summary>Sets the torch button position.
        ///
        /// Depending upon the alignment, the x and y-offset mean the following:
        /// For ALIGN_TOP_LEFT, the button is placed from the top left going towards
        /// the top right and bottom left - setPosition_x is the distance to the top,
        /// setPosition_y is the distance to the left WITHOUT the title bar/status bar.
        /// For ALIGN_TOP_RIGHT, the button is placed from the top right going towards
        /// the top left and bottom right - setPosition_x is the distance to the top,
        /// setPosition_y is the distance to the right WITHOUT the title bar/status bar.
        /// For ALIGN_BOTTOM_LEFT, the button is placed from the bottom left going towards
        /// the bottom right and top left - setPosition_x is the distance to the bottom,
        /// setPosition_y is the distance to the left WITHOUT the tool bar.
        /// For ALIGN_BOTTOM_RIGHT, the button is placed from the bottom right going towards
        /// the bottom left and top right - setPosition_x is the distance to the bottom,
        /// setPosition_y is the distance to the right WITHOUT the tool bar.
        ///
        /// @param offset_x   the horizontal part of the offset according the align value
        /// @param offset_y   the vertical part of the offset according the align value
        /// @param align      the aligning setting. One of
        /// {@link TorsaNexOverlayController#ALIGN_TOP_LEFT},
        /// {@link TorsaNexOverlayController#ALIGN_TOP_RIGHT},
        /// {@link TorsaNexOverlayController#ALIGN_BOTTOM_LEFT},
        /// {@link TorsaNexOverlayController#ALIGN_BOTTOM_RIGHT},
        /// @param orientation the orientation sensitivity setting, if landscape is checked,
        /// the button position is changed by 90 degrees if the phone is in
        /// landscape mode. One of
        /// {@link TorsaNexOverlayController#NO_ORIENTATION_SENSITIVITY},
        /// {@link TorsaNexOverlayController#LANDSCAPE_ORIENTATION_SENSITIVITY}.</summary>
        [Register("setTorchButtonPosition", "(FFII)V", "GetSetTorchButtonPosition_FFIIHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTorchButtonPosition(float p0, float p1, int p2, int p3);


        /// <summary>Sets the initial state of the torch/flashlight.
        ///
        /// @param TorchEnabled if true, the torch/flashlight is initialized with on when
        /// the camera is started and after resumeScanning has been called.</summary>
        [Register("setTorchEnabled", "(Z)V", "GetSetTorchEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTorchEnabled(bool p0);


        /// <summary>Sets the torch off image.
        ///
        /// @param torchOn the bitmap to show when the torch button is disabled.</summary>
        [Register("setTorchOffImage", "(Landroid/graphics/Bitmap;)V", "GetSetTorchOffImage_Landroid_graphics_Bitmap_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTorchOffImage(Bitmap p0);


        /// <summary>Sets the torch off image for landscape mode.
        ///
        /// @param torchOff the bitmap to show when the torch button is disabled in landscape mode
        /// @param torchOn  the bitmap to show when the torch button is enabled in landscape mode</summary>
        [Register("setTorchOffImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "GetSetTorchOffImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTorchOffImage(Bitmap p0, Bitmap p1);


        /// <summary>Sets the torch on image.
        ///
        /// @param torchOff the bitmap to show when the torch button is enabled</summary>
        [Register("setTorchOnImage", "(Landroid/graphics/Bitmap;)V", "GetSetTorchOnImage_Landroid_graphics_Bitmap_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTorchOnImage(Bitmap p0);


        /// <summary>Sets the torch on image for landscape mode.
        ///
        /// @param torchOff the bitmap to show when the torch button is disabled in landscape mode
        /// @param torchOn  the bitmap to show when the torch button is enabled in landscape mode</summary>
        [Register("setTorchOnImage", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;)V", "GetSetTorchOnImage_Landroid_graphics_Bitmap_Landroid_graphics_Bitmap_Handler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetTorchOnImage(Bitmap p0, Bitmap p1);


        /// <summary>Sets whether the phone should vibrate when a new barcode was found
        ///
        /// @param vibrate if false, do not vibrate; otherwise (true) vibrate.</summary>
        [Register("setVibrateEnabled", "(Z)V", "GetSetVibrateEnabled_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetVibrateEnabled(bool p0);


        /// <summary>Sets the color of the viewfinder
        /// rgb values between 0 and 1.</summary>
        [Register("setViewfinderColor", "(FFF)V", "GetSetViewfinderColor_FFFHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetViewfinderColor(float p0, float p1, float p2);


        /// <summary>Sets the color of the viewfinder if a barcode is currently decoded
        /// rgb values between 0 and 1.</summary>
        [Register("setViewfinderDecodedColor", "(FFF)V", "GetSetViewfinderDecodedColor_FFFHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetViewfinderDecodedColor(float p0, float p1, float p2);


        /// <summary>Sets viewfinder dimensions. For dimension values in percent (0.9 = 90% of the screen), the
        /// resulting pixel value is in the different dimension between upper and lower limit given.</summary>
        [Register("setViewfinderDimension", "(FF)V", "GetSetViewfinderDimension_FFHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetViewfinderDimension(float p0, float p1);


        /// <summary>Sets the view finder dimensions in percent or pixel. For dimension values in percent
        /// (0.9 = 90% of the screen), the resulting pixel value is in the different
        /// dimension between upper and lower limit given.</summary>
        [Register("setViewfinderDimension", "(FFFF)V", "GetSetViewfinderDimension_FFFFHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void SetViewfinderDimension(float p0, float p1, float p2, float p3);


        /// <summary>Sets whether the most likely barcode UI element is shown or not.
        ///
        /// @param show if false, hide the element, otherwise show it</summary>
        [Register("showMostLikelyBarcodeUIElement", "(Z)V", "GetShowMostLikelyBarcodeUIElement_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void ShowMostLikelyBarcodeUIElement(bool p0);


        /// <summary>Shows a bar where the user can enter a barcode manually. includes text field and button
        ///
        /// @param showSearchBar if false, hide the search bar, otherwise show it</summary>
        [Register("showSearchBar", "(Z)V", "GetShowSearchBar_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void ShowSearchBar(bool p0);


        /// <summary>Sets whether the title bar is shown or not. Title Bar doesn&apos;t appear in GUI_STYLE_LOGO.
        ///
        /// @param showTitleBar if false, hide the title bar, otherwise show it</summary>
        [Register("showTitleBar", "(Z)V", "GetShowTitleBar_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void ShowTitleBar(bool p0);


        /// <summary>Sets whether the toolbar is shown or not. Toollbar is only available
        /// when using passing &apos;true&apos; as one of the values while constructing a
        /// {@link TorsaNexBarcodePicker}.
        ///
        /// @param showToolBar if false, hide the tool bar, otherwise show it.</summary>
        [Register("showToolBar", "(Z)V", "GetShowToolBar_ZHandler:Evsanix.Interfaces.ITorsaNexOverlayInvoker, TorsaNex")]
        void ShowToolBar(bool p0);
    }
}
