/*
 * Popup page that closes itself by popping the top popup, with animation, when its close handler
 * fires.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.Pages.PopUps
{
	[XamlCompilation(XamlCompilationOptions.Skip)]
	public partial class PopUpBase : PopupPage
	{
		public PopUpBase()
		{
			InitializeComponent();	
		}

		protected virtual void OnClose(object sender, EventArgs e)
		{
			// The pop task is not awaited, so the handler returns before the popup is gone.
			PopupNavigation.Instance.PopAsync(true);
		}
	}
}
