using System;
using BRIVETO.CP.Auftrag.Pages;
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
            Navigation.PushAsync(new OrderDetailPageVALVAFEN());
        }
    }
}
