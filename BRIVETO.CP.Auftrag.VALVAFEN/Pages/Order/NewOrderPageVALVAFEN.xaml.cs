/*
 * Starts a fresh order when the page initializes. If the current order has a customer number, it
 * first asks whether to save it: confirming hands over to SaveAndNewOrderVALVAFEN(true), and
 * declining falls through to NewOrderVALVAFEN.
 */
using Framework.Portable.CP.DependencyService;

using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Base;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order
{
	public partial class NewOrderPageVALVAFEN : CurrentOrderPageVALVAFEN
	{
		public NewOrderPageVALVAFEN ()
		{
			InitializeComponent ();
		}

		protected override async void Initialize ()
		{
			//clear old order
			if (ShoppingCartHelper.Order != null && !string.IsNullOrEmpty (ShoppingCartHelper.Order.Kundennummer))
			{
				if (await DependencyService.Get<IDialog> ()
											.ShowConfirm (AppResources.SaveCurrentOrderAndCreateNewOne,
														AppResources.Save,
														AppResources.CancelVerwerfen))
				{
					ShoppingCartHelper.SaveAndNewOrderVALVAFEN (true);
					// The return keeps NewOrderVALVAFEN from running as well, so the save helper
					// alone produces the next order.
					return;
				}
			}

			ShoppingCartHelper.NewOrderVALVAFEN ();
		}
	}
}
