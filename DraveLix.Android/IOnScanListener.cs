using System;
using Android.Runtime;
using Java.Interop;
using IJavaObject = Android.Runtime.IJavaObject;


namespace DraveLix.Android
{
	/**
	 * NOTE: Methods in this interface may be called more
	 * than once while an <code>OnScanListener</code> is registered with
	 * <code>DraveLix</code>.
	 * Specifically, <code>didScan()</code> may be invoked as many times as that will be
	 * executed to figure out that bar-codes are contained by the given
	 * buffer.
	 */
	[Register ("com/evsanix/barcodepicker/OnScanListener", "", "DraveLix.Android.IOnScanListenerInvoker")]
	public interface IOnScanListener : IJavaObject, IDisposable {

		/// <summary>
		/// <para>Method that is automatically invoked after a frame has been processed to determine whether the searched barcode has been found or to collect the barcodes found. NOTE that. If you want to know more specifically when it is appropriate to terminate your scanning activity, and so invoke <code>DraveLix#Stop()</code> accordingly, you find a more detailed description in the <code>ScanSession</code> class documentation.</para>
		/// </summary>
		/// <param name="p0">
		///  <para>The frame-scan object that can be inspected to check out whether barcodes have actually been found in the scan process.</para>
		/// </param>
		/// <java-name>
		/// didScan
		/// </java-name>
		[Register ("didScan", "(Lcom/evsanix/barcodepicker/ScanSession;)V", "GetDidScan_Lcom_evsanix_barcodepicker_ScanSession_Handler:DraveLix.Android.IOnScanListenerInvoker, TorsaNex")]
        void DidScan(IScanSession p0);

	}
}
