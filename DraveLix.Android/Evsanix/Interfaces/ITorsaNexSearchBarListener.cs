using System;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;
using IJavaObject = Android.Runtime.IJavaObject;

namespace Evsanix.Interfaces
{
    /**
     * If an instance of this call is registered with a BarcodePicker, you get notified about
     * events in the barcode picker&apos;s manual entry bar.
     */
    [Android.Runtime.Register("com/bridetor/torsanex/interfaces/TorsaNexSearchBarListener", "", "Evsanix.Interfaces.ITorsaNexSearchBarListenerInvoker")]
	[Obsolete("This class is obsoleted in this android platform")]
    public interface ITorsaNexSearchBarListener : IJavaObject, IDisposable
    {

        /// <summary>All java callable  methods
        ///
        /// Will be called as soon as the user presses the DONE button on the keyboard.
        ///
        /// @param code contents of the textfield on the bottom</summary>
        [Register("didEnter", "(Ljava/lang/String;)V", "GetDidEnter_Ljava_lang_String_Handler:Evsanix.Interfaces.ITorsaNexSearchBarListenerInvoker, TorsaNex")]
        void DidEnter(string p0);
    }
}
