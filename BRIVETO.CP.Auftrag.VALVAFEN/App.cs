using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.VALVAFEN.Pages.Start;
using Framework.Portable.CP.Shared;

namespace BRIVETO.CP.Auftrag.VALVAFEN
{
    /// <summary>
    /// The shared app for field sales: they log in with directory or e-mail accounts and keep
    /// several open orders, so the cart is not restored as the customer app does.
    /// </summary>
    public class App : BRIVETO.CP.Auftrag.App
    {
        protected override void Initialize()
        {
            // Set before the login page is built; numbers are refused from now on.
            GlobalParameter.IsCustomerOrder = false;
            base.Initialize();
        }

        public override async void ShowHomePage()
        {
            var result = await new UpdateDatabaseHelper(false).CheckDbLastUpdated(true);

            // If the check fails, the current page stays shown.
            if (!result)
            {
                return;
            }

            if (ShoppingCartHelper.Order == null) ShoppingCartHelper.NewOrderVALVAFEN();
            MainPage = new StartPageVALVAFEN();
        }
    }
}
