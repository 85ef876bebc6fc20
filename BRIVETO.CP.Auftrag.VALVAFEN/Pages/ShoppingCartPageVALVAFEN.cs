using System;
using BRIVETO.CP.Auftrag.Pages;
using BRIVETO.CP.Auftrag.ResourceFiles;
using Framework.Portable.CP.DependencyService;
using Framework.Portable.CP.Shared;
using Xamarin.Forms;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Order;

namespace BRIVETO.CP.Auftrag.VALVAFEN.Pages
{
    /// <summary>
    /// The cart for field sales, which finishes the order on the field-sales order page.
    /// </summary>
    public class ShoppingCartPageVALVAFEN : ShoppingCartPage
    {
        protected override void FinishOrder(object sender, EventArgs e)
        {
            // Test users can never reach the order page.
            if (GlobalParameter.IsTestRun)
            {
                DependencyService.Get<IDialog>().ShowToast(AppResources.NotPossibleWithTestUser, 2000);
                return;
            }

            Navigation.PushAsync(new OrderDetailPageVALVAFEN());
        }
    }
}
