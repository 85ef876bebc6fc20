using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;

using IJavaObject = Android.Runtime.IJavaObject;

namespace Evsanix.Interfaces
{

	/**
	 * An instance of this class is provided to <code>didProcess</code> in 
	 * TorsaNexAutoAdjustingBarcodePicker and can be used to inspect the results of processing a frame and controlling the scanning process.
	 *
	 * If the method <code>didProcess</code> is invoked with an instance of this class, 
	 * the TorsaNexAutoAdjustingBarcodePicker will have localized and decoded barcodes that are found in the frame.
	 */
    [Android.Runtime.Register("com/bridetor/torsanex/interfaces/TorsaNexScanSession", "", "Evsanix.Interfaces.ITorsaNexScanSessionInvoker")]
	[Obsolete("This class is obsoleted in this android platform")]
	public interface ITorsaNexScanSession : IJavaObject, IDisposable
	{

		/// <summary>All java callable  methods</summary>
		IList<ITorsaNexCode> AllCodes {
			// Each getter maps to a Java method returning java.util.List. Renaming the Java method
			// or changing its signature string breaks the binding at run time, not at compile
			// time.
			[Register("getAllCodes", "()Ljava/util/List;", "GetGetAllCodesHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
			get;
		}
		/// <summary>
		/// True when the frame located codes not yet reported; the Java side returns a boolean
		/// ("()Z"), so no list of those codes is exposed here.
		/// </summary>
		bool HasNewlyLocalizedCodes {
			[Register("hasNewlyLocalizedCodes", "()Z", "GetHasNewlyLocalizedCodesHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
			get;
		}
		/// <summary>
		/// Read from the Java getter as a single float ("()F"); its unit and scale are set by the
		/// Java side.
		/// </summary>
		float LastFrameTime {
			[Register("getLastFrameTime", "()F", "GetGetLastFrameTimeHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
			get;
		}
		/// <summary>
		/// Per the Clear summary, codes decoded before Clear no longer appear here, only those
		/// decoded after it.
		/// </summary>
		IList<ITorsaNexCode> NewlyDecodedCodes {
			[Register("getNewlyDecodedCodes", "()Ljava/util/List;", "GetGetNewlyDecodedCodesHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
			get;
		}

		/// <summary>Clear all recognized codes. Only those codes that were
		/// recognized after clear have been called will appear in the NewlyDecodedCodes
		/// or NewlyLocalizedCodes list.</summary>
		[Register("clear", "()V", "GetClearHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
		void Clear();


		/// <summary>Pauses all barcode search processes</summary>
		[Register("pauseScanning", "()V", "GetPauseScanningHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
		void PauseScanning();


		/// <summary>Pauses all barcode search processes and terminates the previously
		/// associated TorsaNexBarcodePicker</summary>
		[Register("stopScanning", "()V", "GetStopScanningHandler:Evsanix.Interfaces.ITorsaNexScanSessionInvoker, TorsaNex")]
		void StopScanning();
		
	}
}
