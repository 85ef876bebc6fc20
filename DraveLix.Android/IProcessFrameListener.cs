using System;
using Android.Runtime;
using Java.Interop;
using IJavaObject = Android.Runtime.IJavaObject;


namespace DraveLix.Android
{
	/**
 * An implementation of this listener can be registered at {@link BarcodePicker}. If the
 * value provided by {@link BarcodePicker#getNumberOfNewScans()} is non-zero, after every
 * invocation of
 * {@link PreviewCallback#onPreviewFrame(byte[], android.hardware.Camera) onPreviewFrame(byte[] }
 * {@link OnProcessFrameListener#didProcessFrame(byte[], android.hardware.Camera, ScanSession) didProcess(byte[] buffer, Camera camera, ScanSession session)}
 * of this interface will be invoked with a non-null {@link ScanSession} session.
 * Therefore, this is the best position to pause the scanning process in
 * case enough barcodes are recognized.
 *
 * @since 1.8
 */
	[Register ("com/evsanix/barcodepicker/ProcessFrameListener", "", "DraveLix.Android.IProcessFrameListenerInvoker")]
	public interface IProcessFrameListener : IJavaObject, IDisposable {
		/// <summary>All java callable  methods</summary>
		[Register ("didProcess", "([BIILcom/evsanix/barcodepicker/ScanSession;)V", "GetDidProcess_arrayBIILcom_evsanix_barcodepicker_ScanSession_Handler:DraveLix.Android.IProcessFrameListenerInvoker, TorsaNex")]
		void DidProcess (byte[] p0, int p1, int p2, IScanSession p3);

	}
}
