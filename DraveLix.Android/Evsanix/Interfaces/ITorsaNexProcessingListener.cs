using System;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;

using Android.Graphics;

using IJavaObject = Android.Runtime.IJavaObject;

namespace Evsanix.Interfaces
{
	/**
	 * An implementation of this listener can be registered at TorsaNexBarcodePicker.
	 * If the value provided by TorsaNexBarcodePicker.getNumberOfNewScans() is non-zero,
	 * after every invocation of didProcessCamera(byte[] buffer, int width, int height)
	 * didProcess(byte[] buffer, int width, int height, TorsaNexScanSession *session)
	 * of this interface will be invoked with a non-nil TorsaNexScanSession *session.
	 * Therefore, this is the best position to pause the scanning process in
	 * case enough barcodes are recognized.
	 *
	 * @deprecated since version 1.8
	 * This interface is deprecated as of version 1.8 as a new API has been developed. Please update your app and use
	 * the new {@link com.evsanix.barcodepicker.OnProcessFrameListener} of the new API.
	 */
    [Android.Runtime.Register("com/bridetor/torsanex/interfaces/TorsaNexProcessingListener", "", "Evsanix.Interfaces.ITorsaNexProcessingListenerInvoker")]
	[Obsolete("This class is obsoleted in this android platform")]
	public interface ITorsaNexProcessingListener : IJavaObject, IDisposable
	{

		/// <summary>All java callable  methods
        /// This method is invoked after camera has found a barcode.
        /// Note that this is the only place where you can pause scanning.
        /// If no barcode is found in the image, this will not be called.
        ///
        /// @param buffer  The image buffer processed.
        /// @param width   Width of the image.
        /// @param height  Height of the image.
        /// @param session  The session containing information about screen state (only if barcodes found, else null).</summary>
		[Register("didProcess", "([BIILcom/bridetor/torsanex/interfaces/TorsaNexScanSession;)V", "GetDidProcess_arrayBIILcom_bridetor_torsanex_interfaces_TorsaNexScanSession_Handler:Evsanix.Interfaces.ITorsaNexProcessingListenerInvoker, TorsaNex")]
		void DidProcess(byte[] p0, int p1, int p2, ITorsaNexScanSession p3);
		
	}
}
