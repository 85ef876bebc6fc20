using System;
using System.Collections.Generic;
using DraveLix.Android.Recognition;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using IJavaObject = Android.Runtime.IJavaObject;

namespace DraveLix.Android
{

	/**
	 * The frame-scan information, given to
	 * {@link OnScanListener#didScan(ScanSession)}. Providing the possibility
	 * of getting the processed frame as a whole - listing all the recognized
	 * barcodes from the beginning (getAllRecognizedBarcodes()) or the newly recognized
	 * barcodes only (see getNewlyRecognizedCodes()), plus the barcodes that have
	 * been localized but not successfully decoded (see getNewlyLocalizedCodes()).
	 *
	 * @since 1.2
	 * <p>
	 * An instance of this interface is provided through the OnScanListener::didScan method.
	 * Use the query methods to find out about the result of scanning a frame.
	 * Use the control methods to control the scanning process.
	 * The image buffer that was scanned for barcodes is only available through the
	 * OnProcessFrameListener as it is only needed there (prior to getting to
	 * this method).
	 * </p>
	 * <p>
	 * Please note that the barcodes used to get a ScanSession object are only valid
	 * during that method, that is methods like BarcodePicker::StartScanning, PickImage,
	 * PauseScanning, or LeaveView in case of OverlayView have been called, as you may no longer be
	 * able to use those barcode references.
	 * </p>
	 * <p>
	 * The barcodes properly decoded are reported as recognized codes in two different
	 * ways - namely for getting all recognized codes (so far since this picker has been
	 * started or since you called the clear method in this ScanSession - e.g. in the method
	 * didScan), and for the codes recognized since the last frame has been processed.
	 * </p>
	 * <p>
	 * For instance, as you may pause scanning in the didScan method, it may appear as a
	 * sensible behavior to also stop (=> pauseScanning) the picker there. This is for instance
	 * a good idea if all you need to get is a single barcode value. As there may be more than
	 * one barcode in the scanning area, it may however also be a good idea to keep scanning
	 * and investigating ar allNewlyRecognizedCodes and newlyRecognizedCodesCount even after
	 * a first barcode has been found.
	 * </p>
	 * <p>
	 * HINT: You may use the clear method to clear Barcode lists in your ScanSession object.
	 * Using this method, all recognized barcodes referenced via newlyRecognizedCodes will
	 * no longer be referenced by the ScanSession object. Therefore, you may reuse
	 * get/setObject methods for your barcodes for whatever application-specific purpose you have.
	 * After the clear method has been invoked, you will no longer get the
	 * barcodes in the newlyLocalizedBarcodes and the newlyRecognizedBarcodes arrays when
	 * invoking the didProcess of OnProcessFrameListener. Subsequently, only newly
	 * identified barcodes will be contained in these two arrays.
	 * </p>
	 * <p>
	 * If a non-nil ScanSession object is provided to didProcess, then the image buffer
	 * has actually been searched for barcodes. The information, whether barcodes are
	 * found or how many have been found however is only available in didScan. Therefore,
	 * if you for instance wish to count the number of consecutive frames that have been
	 * processed without successfully decoding a barcode, you should count the total
	 * number of frames processed to be compared to the number of frames, in which
	 * barcodes have been found, in your OnScanListener's didScan method. The reset of your
	 * counter 'frameWithoutDecodingCounter' should also take place in didScan.
	 * </p>
	 * within any OnProcessedFrumeListener::didProcess method invocation, calling the control
	 * methods of this interface will have no effect as the scanning process continues.
	 */
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanSession", "", "DraveLix.Android.IScanSessionInvoker")]
	public interface IScanSession : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>Clears the newlyRecognizedCodes and the allRecognizedCodes mutable arrays.
		/// After calling the clear method, all barcode references held in
		/// this ScanSession no longer exist. You may however continue to
		/// use the barcode references as you have external pointers to the
		/// same objects, of course you then need to remove them as well as soon
		/// as you no longer need the objects.
		/// See the class description for more details.</summary>
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void Clear();
		
		/// <summary>Pauses barcode scanning search. This call can be made as often as desired -
		/// however it does not have an effect in didProcess of
		/// OnProcessedFrameListener. Graphics updates are currently(?) not stopped.
		/// Does not stop localization invocation and will not remove tracking of
		/// previously recognized barcodes.</summary>
		[global::Android.Runtime.Register ("pauseScanning", "()V", "GetPauseScanningHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void PauseScanning();

		/// <summary>Marks a barcode as rejected. Does not have immediate effect, the
		/// barcode will not appear in newlyRecognizedCodesCount or
		/// allRecognizedCodes of any subsequent ScanSession instance.</summary>
		[global::Android.Runtime.Register ("rejectCode", "(Lcom/evsanix/recognition/Barcode;)V", "GetRejectCode_Lcom_evsanix_recognition_Barcode_Handler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void RejectCode(Barcode p0);


		/// <summary>
		/// Unlike PauseScanning, no summary is given here. The class notes say control calls made
		/// inside a didProcess invocation have no effect while the scanning process continues, so
		/// call this from didScan to stop the picker.
		/// </summary>
		[global::Android.Runtime.Register ("stopScanning", "()V", "GetStopScanningHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
		void StopScanning();

		/// <summary>
		/// Holds every code decoded since the picker started or since the last Clear call,
		/// whichever is later. The class notes say these Barcode references are only valid during
		/// the didScan call that supplied this session. Copy any values you need before
		/// StartScanning, PauseScanning or a similar call, and do not keep the list itself.
		/// </summary>
		IList<Barcode> AllRecognizedCodes {
			// The JNI signature "()Ljava/util/List;" returns a Java list that the binding exposes
			// as IList<Barcode>. Edits made through it act on the Java-side list, not on a copy
			// owned by .NET code.
			[global::Android.Runtime.Register ("getAllRecognizedCodes", "()Ljava/util/List;", "GetGetAllRecognizedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
			get;
		}
		
		/// <summary>
		/// Codes that were located in the frame but not decoded. A code can appear here and never
		/// reach the recognized lists. Code that waits only on NewlyRecognizedCodes will not see
		/// such partial finds.
		/// </summary>
		IList<Barcode> NewlyLocalizedCodes {
			// Bound to the Java getter getNewlyLocalizedCodes. The method name and signature must
			// match the Java class exactly, or the lookup fails when the property is first read.
			[global::Android.Runtime.Register ("getNewlyLocalizedCodes", "()Ljava/util/List;", "GetGetNewlyLocalizedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
			get;
		}

		/// <summary>
		/// Only the codes recognized since the previous frame was processed, so a value usually
		/// appears here once while AllRecognizedCodes keeps it. Per the RejectCode summary, a
		/// rejected code is left out of this list and AllRecognizedCodes in later sessions, not in
		/// the current one. To take a single barcode, read it here and pause in didScan.
		/// </summary>
		IList<Barcode> NewlyRecognizedCodes {
			// Bound to getNewlyRecognizedCodes. After Clear, the class notes say only barcodes
			// identified later will show up here.
			[global::Android.Runtime.Register ("getNewlyRecognizedCodes", "()Ljava/util/List;", "GetGetNewlyRecognizedCodesHandler:DraveLix.Android.IScanSessionInvoker, TorsaNex")]
			get;
		}
	}
}
