using System;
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
 * A listener that is used to get notified when a specific property changes in any
 * {@link BarcodePickerAbstract}.
 *
 * @since 1.1
 */
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/PropertyChangeListener", "", "DraveLix.Android.IPropertyChangeListenerInvoker")]
	public interface IPropertyChangeListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		/// <summary>All java callable  methods</summary>
		[global::Android.Runtime.Register ("onPropertyChange", "(II)V", "GetOnPropertyChange_IIHandler:DraveLix.Android.IPropertyChangeListenerInvoker, TorsaNex")]
		void OnPropertyChange (int p0, int p1);

	}
}
